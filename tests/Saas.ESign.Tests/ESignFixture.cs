using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Abp;
using Castle.MicroKernel.Registration;
using Microsoft.Extensions.Configuration;
using Saas.ESign;
using Saas.ESign.Auth;
using Saas.ESign.Client;
using Saas.ESign.Services;
using Saas.ESign.Services.SimpleDto;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Saas.ESign.Tests
{
    /// <summary>
    /// Starts the e-Sign stand-in (stubs/ESignServer) on a free loopback port, and an ABP bootstrapper with
    /// SaasESignModule whose settings point at it, the app id and key being the stand-in's own.
    /// </summary>
    public class ESignFixture : IDisposable
    {
        private readonly Process _stub;
        public AbpBootstrapper Bootstrapper { get; }
        public IConfiguration Configuration { get; }
        public string Host { get; }
        public HttpClient Browser { get; } = new HttpClient();

        public ESignFixture()
        {
            var root = AppContext.BaseDirectory;
            // Climbs from the output folder one parent at a time until a folder holds both
            // README.md and stubs, so the tests must run from inside the repository tree.
            while (!File.Exists(Path.Combine(root, "README.md")) || !Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var stubDir = Path.Combine(root, "stubs", "ESignServer");

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Host = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();

            var configuration = typeof(ESignFixture).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration;
            var start = new ProcessStartInfo("dotnet", $"run --no-build -c {configuration} --project \"{stubDir}\" --urls {Host}")
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            _stub = Process.Start(start);
            _stub.OutputDataReceived += (_, _) => { };
            _stub.ErrorDataReceived += (_, _) => { };
            _stub.BeginOutputReadLine();
            _stub.BeginErrorReadLine();
            WaitForStub();

            // The in-memory entries come after the JSON file, so they win over any ESign:Host or
            // ESign:NotifyUrl it holds.
            Configuration = new ConfigurationBuilder()
                .AddJsonFile(Path.Combine(stubDir, "appsettings.json"))
                .AddInMemoryCollection(new Dictionary<string, string>
                {
                    ["ESign:Host"] = Host,
                    ["ESign:NotifyUrl"] = "http://127.0.0.1:1/notify"
                })
                .Build();
            Bootstrapper = AbpBootstrapper.Create<SaasESignModule>();
            Bootstrapper.IocManager.IocContainer.Register(Component.For<IConfiguration>().Instance(Configuration));
            Bootstrapper.Initialize();
        }

        private void WaitForStub()
        {
            // Any HTTP answer ends the wait, even the 404 page that /result/none gets. A failed
            // connection is retried every 200 ms. After 90 seconds, or once the process has
            // exited, the HttpRequestException is let through and the fixture fails to build.
            var until = DateTime.UtcNow.AddSeconds(90);
            while (true)
            {
                try
                {
                    Browser.GetAsync(Host + "/result/none").GetAwaiter().GetResult();
                    return;
                }
                catch (HttpRequestException) when (DateTime.UtcNow < until && !_stub.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public T Resolve<T>() => Bootstrapper.IocManager.Resolve<T>();

        /// <summary>A PDF with one page for each text, the text written at (72, 700).</summary>
        public static byte[] Pdf(params string[] pageTexts)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (var text in pageTexts)
                builder.AddPage(PageSize.A4).AddText(text, 12, new PdfPoint(72, 700), font);
            return builder.Build();
        }

        /// <summary>Uploads the bytes as the host does: an upload address, then the PUT; gives the file id.</summary>
        public async Task<string> UploadAsync(byte[] bytes, string fileName = "contract.pdf")
        {
            using var stream = new MemoryStream(bytes);
            var md5 = SignatureUtils.EsignFileStreamMD5(stream);
            var address = await Resolve<IESignSimpleService>().GetUpLoadUrlAsync(new GetUploadUrlDto
            {
                contentMd5 = md5,
                fileName = fileName,
                fileSize = bytes.Length
            });
            // Asserting after each step makes a refused upload fail the calling test at that step
            // rather than later.
            Assert.Equal(0, address.code);
            var uploaded = await Resolve<IEsignFileUploadService>().UploadFileAsync(new Dtos.V1.Files.UploadFileDto
            {
                Uri = address.data.uploadUrl,
                Content = stream,
                ContentMD5 = md5
            });
            Assert.Equal(0, uploaded.errCode);
            return address.data.fileId;
        }

        public void Dispose()
        {
            Bootstrapper.Dispose();
            Browser.Dispose();
            _stub.Kill(true);
            _stub.WaitForExit();
        }
    }

    /// <summary>
    /// Test classes marked [Collection("ESign")] share this one fixture: xUnit creates it before
    /// the first of them runs and disposes it after the last.
    /// </summary>
    [CollectionDefinition("ESign")]
    public class ESignCollection : ICollectionFixture<ESignFixture>
    {
    }
}
