// A console host for SaasESignModule: it loads the module the way an ABP host does, then uploads a PDF
// and prints what the e-Sign server says of it. Usage: dotnet run --project example -- file.pdf
using System;
using System.IO;
using System.Threading.Tasks;
using Abp;
using Castle.MicroKernel.Registration;
using Microsoft.Extensions.Configuration;
using Saas.ESign;
using Saas.ESign.Auth;
using Saas.ESign.Client;
using Saas.ESign.Dtos.V1.Files;
using Saas.ESign.Services;
using Saas.ESign.Services.SimpleDto;

public static class Program
{
    /// <summary>
    /// Returns 2 unless exactly one path is given, 1 when the server refuses the upload address or
    /// the upload, and 0 after printing the file's details.
    /// </summary>
    public static async Task<int> Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: Example <file.pdf>");
            return 2;
        }
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .Build();

        // The configuration goes into the container before Initialize, so it is already there when
        // the module starts up.
        using var bootstrapper = AbpBootstrapper.Create<SaasESignModule>();
        bootstrapper.IocManager.IocContainer.Register(Component.For<IConfiguration>().Instance(configuration));
        bootstrapper.Initialize();

        var simple = bootstrapper.IocManager.Resolve<IESignSimpleService>();
        var upload = bootstrapper.IocManager.Resolve<IEsignFileUploadService>();

        using var file = File.OpenRead(args[0]);
        var md5 = SignatureUtils.EsignFileStreamMD5(file);
        var address = await simple.GetUpLoadUrlAsync(new GetUploadUrlDto
        {
            contentMd5 = md5,
            fileName = Path.GetFileName(args[0]),
            fileSize = file.Length
        });
        if (address.code != 0)
        {
            Console.Error.WriteLine($"upload address refused: {address.code} {address.message}");
            return 1;
        }
        // The upload reply has its own shape, errCode and msg, unlike the code and message of the
        // API answers.
        var uploaded = await upload.UploadFileAsync(new UploadFileDto { Uri = address.data.uploadUrl, Content = file, ContentMD5 = md5 });
        if (uploaded.errCode != 0)
        {
            Console.Error.WriteLine($"upload refused: {uploaded.errCode} {uploaded.msg}");
            return 1;
        }

        var details = (await simple.GetFileDetailAsync(address.data.fileId)).data;
        Console.WriteLine($"fileId: {details.fileId}");
        Console.WriteLine($"name: {details.name}");
        Console.WriteLine($"status: {details.status} {details.StatusCodeMessage()}");
        Console.WriteLine($"size: {details.size}");
        Console.WriteLine($"pages: {details.pdfTotalPages}");
        Console.WriteLine($"download: {details.downloadUrl}");
        return 0;
    }
}
