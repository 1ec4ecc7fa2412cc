/*
 * Adds Swagger/OpenAPI documentation only when a swagger configuration with an endpoint exists.
 * ConfigureServices registers the document generator with a JWT bearer scheme, controllers with
 * views and string enums, and Configure then serves the JSON and UI at the configured endpoint.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.OpenApi.Models;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore;
using Braroro.Elvovia.TC.Libs.Swagger.Config;
using System.Text.Json.Serialization;

namespace Braroro.Elvovia.TC.Libs.Swagger
{
  /// <summary>
  /// <see cref="IConfigureHosting" /> for Swagger.
  /// </summary>
  public class StartupConfigure : IConfigureHosting
  {
    /// <summary>
    /// Swagger configuration.
    /// </summary>
    private readonly ISwaggerConfig config;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="config">Swagger configuration.</param>
    public StartupConfigure(ISwaggerConfig config)
    {
      this.config = config;
    }

    /// <inheritdoc />
    public void ConfigureServices(IServiceCollection services)
    {
      // Returning here also skips the controller and JSON enum registration below, not just
      // Swagger.
      if(config?.Endpoint == null)
        return;
      
      services.AddSwaggerGen(setupAction =>
      {
        setupAction.SwaggerDoc(config.DocName, config.Info);
        // Full type names keep same-named classes from different namespaces from clashing as
        // schema ids.
        setupAction.CustomSchemaIds(type => type.FullName);
        setupAction.EnableAnnotations();
        var securityScheme = new OpenApiSecurityScheme
        {
          Name = "JWT Authentication",
          Description = "Enter JWT Bearer token",
          In = ParameterLocation.Header,
          Type = SecuritySchemeType.Http,
          Scheme = "bearer",
          BearerFormat = "JWT",

          Reference = new OpenApiReference
          {
            Id = "Bearer",
            Type = ReferenceType.SecurityScheme
          }
        };
        // The definition is keyed by the reference id "Bearer", so the requirement below resolves
        // to it.
        setupAction.AddSecurityDefinition(securityScheme.Reference.Id, securityScheme);

        // Bearer schemes take no scopes, hence the empty array; this requirement applies to every
        // operation.
        var securityRequirement = new OpenApiSecurityRequirement()
        {
          {securityScheme, new string[]{}}
        };
        setupAction.AddSecurityRequirement(securityRequirement);
      })
        .AddControllersWithViews()
        .AddJsonOptions(options =>
        {
          options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
        });
    }

    /// <inheritdoc />
    public void Configure(IApplicationBuilder app)
    {
      // Mirrors the check in ConfigureServices, so middleware is only added when the generator was
      // registered.
      if(config?.Endpoint != null)
        app.UseSwagger().
          UseSwaggerUI(
            c => c.SwaggerEndpoint(config.Endpoint.Url, config.Endpoint.Name));
    }
  }
}
