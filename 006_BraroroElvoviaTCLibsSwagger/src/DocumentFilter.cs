/*
 * Swashbuckle document filter that takes the Swagger configuration when constructed; Swashbuckle
 * calls Apply with each generated OpenAPI document.
 */
using Microsoft.OpenApi.Models;
using Braroro.Elvovia.TC.Libs.Swagger.Config;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;

namespace Braroro.Elvovia.TC.Libs.Swagger
{
    public class DocumentFilter : IDocumentFilter
    {
        private readonly ISwaggerConfig config;

        public DocumentFilter(ISwaggerConfig config)
        {
            // A null config throws here at construction, so the field is never null afterwards.
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public void Apply(OpenApiDocument swaggerDoc, DocumentFilterContext context)
        {
        }
    }
}
