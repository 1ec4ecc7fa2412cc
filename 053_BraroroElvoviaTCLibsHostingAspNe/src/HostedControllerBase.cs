/*
 * Base class for hosted controllers that turns handler outcomes into HTTP results. Handlers pass a
 * value or a delegate to GetResult. A null value becomes 404 and false becomes 400. A
 * ValidationException is logged as a warning and becomes 422 carrying its message. Any other
 * exception is logged as an error and becomes a bare 400. ConvertJson turns loosely typed
 * JsonElement payloads into plain .NET values.
 */
using System;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Core;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public abstract class HostedControllerBase : Controller, IHostedController
    {
        /// <summary>
        /// Health check reply naming the concrete controller type and the current Clock time.
        /// </summary>
        protected ActionResult<string> OnPing() => Ok($"{GetType().Name} working {Clock.Now}");

        protected ActionResult<T> GetResult<T>(T result)
        {
            if (result == null)
                return NotFound();

            return new ActionResult<T>(result);
        }

        protected ActionResult<T> GetResult<T>(Func<T> action)
        {
            try
            {
                // Delegates to the value overload, so a delegate that returns null also yields
                // 404.
                return GetResult(action());
            }
            catch (ValidationException vex)
            {
                vex.Warn(nameof(GetResult), GetType().Name);
                return UnprocessableEntity(vex.Message);
            }
            catch (Exception ex)
            {
                ex.Error(nameof(GetResult), GetType().Name);
                return BadRequest();
            }
        }

        protected IActionResult GetResult(bool result) => result ? Ok() : BadRequest();

        protected IActionResult GetResult(Func<bool> postAction)
        {
            try
            {
                return GetResult(postAction());
            }
            catch (ValidationException vex)
            {
                vex.Warn(nameof(GetResult), GetType().Name);
                return UnprocessableEntity(vex.Message);
            }
            catch (Exception ex)
            {
                ex.Error(nameof(GetResult), GetType().Name);
                return BadRequest();
            }
        }

        protected static object ConvertJson(object value)
        {
            // Values that are not a JsonElement, including null, pass through unchanged.
            if (value is not JsonElement jsonElem)
                return value;

            // Arrays and objects fall to the default arm and throw NotImplementedException.
            return jsonElem.ValueKind switch
            {
                JsonValueKind.String => jsonElem.GetString(),
                JsonValueKind.Number => ConverJsonNumber(jsonElem),
                JsonValueKind.True or JsonValueKind.False => jsonElem.GetBoolean(),
                JsonValueKind.Null => (object)null,
                _ => throw new NotImplementedException($"Unable to convert {jsonElem.ValueKind}"),
            };
        }

        private static object ConverJsonNumber(JsonElement jsonElem)
        {
            // Every numeric result is a double: JSON 5 fits Int32 and returns 5.0; 3000000000
            // fails Int32, fits Int64 and returns 3000000000.0; 1.5 fails both integer reads and
            // comes from TryGetDouble.
            if (jsonElem.TryGetInt32(out int intVal))
                return (double)intVal;

            if (jsonElem.TryGetInt64(out long longVal))
                return (double)longVal;

            if (jsonElem.TryGetDouble(out double dobVal))
                return dobVal;

            throw new InvalidCastException($"Unable to convert number {jsonElem.ValueKind}");

        }

        public IActionResult Index()
        {
            return View();
        }
    }
}
