/*
 * Post-configures static file serving so that files embedded under this assembly's 'wwwroot' are
 * served alongside the host's web root. As a post-configure step, it runs after the other
 * configuration of StaticFileOptions.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;

namespace LANBERO.UI;

public class UIServiceConfigureOptions : IPostConfigureOptions<StaticFileOptions>
{
    private readonly IWebHostEnvironment environment;
    public UIServiceConfigureOptions(IWebHostEnvironment environment)
    {
        this.environment = environment ?? throw new ArgumentNullException(nameof(environment));
    }
    public void PostConfigure(string? name, StaticFileOptions options)
    {
        // Basic initialization in case the options weren't initialized by any other component
        options.ContentTypeProvider ??= new FileExtensionContentTypeProvider();

        // Fails at startup only when neither earlier configuration nor the host supplies a file
        // provider.
        if (options.FileProvider == null && environment.WebRootFileProvider == null)
        {
            throw new InvalidOperationException("Missing FileProvider.");
        }

        options.FileProvider ??= environment.WebRootFileProvider;
        // Add our provider

        ManifestEmbeddedFileProvider embeddedFileProvider = new ManifestEmbeddedFileProvider(this.GetType().Assembly, "wwwroot");

        // The existing provider is listed first, so a file on disk shadows an embedded file with
        // the same path.
        options.FileProvider = new CompositeFileProvider(
            options.FileProvider, embeddedFileProvider);
    }
}
