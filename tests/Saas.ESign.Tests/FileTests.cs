/*
 * Runs the e-sign client against the host the fixture points at. It covers option binding and
 * service registration, request signing with the app key, checks on notification headers, both
 * ways of getting an upload address and sending bytes to it, file status and details, and keyword
 * search inside PDFs. Every test gets its services from the shared ESignFixture, which also
 * provides generated PDFs (Pdf), an upload helper (UploadAsync) and a plain HTTP client (Browser)
 * for following returned URLs. Upload tests keep one order: compute the content MD5, request an
 * address declaring that MD5 and the byte count, upload the same bytes, then read the status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Primitives;
using Saas.ESign.Auth;
using Saas.ESign.Client;
using Saas.ESign.Dtos.V1.Files;
using Saas.ESign.Dtos.V3.Files;
using Saas.ESign.Services;
using Saas.ESign.Signature;
using Xunit;

namespace Saas.ESign.Tests
{
    /// <summary>J1–J6: start, signing, notifications, and the file calls.</summary>
    [Collection("ESign")]
    public class FileTests
    {
        /// <summary>
        /// One instance is shared by every class in the "ESign" xUnit collection, and tests in a
        /// collection don't run in parallel, which is what lets J2 change the shared options for a
        /// moment.
        /// </summary>
        private readonly ESignFixture _fixture;

        public FileTests(ESignFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void J1_settings_reach_the_options_and_the_services_resolve()
        {
            var options = _fixture.Resolve<SaasESignOptions>();
            // The app id and key must come straight from the ESign:Auth configuration keys, and
            // the notify URL must equal the literal the fixture configures.
            Assert.Equal(_fixture.Configuration["ESign:Auth:AppId"], options.APPID);
            Assert.Equal(_fixture.Configuration["ESign:Auth:AppKey"], options.APPKEY);
            Assert.Equal(_fixture.Host, options.Host);
            Assert.Equal("http://127.0.0.1:1/notify", options.NotifyUrl);

            // Each service the other tests resolve must be registered, so a missing registration
            // fails here first instead of inside a later test.
            Assert.NotNull(_fixture.Resolve<IESignSimpleService>());
            Assert.NotNull(_fixture.Resolve<IEsignFileUploadService>());
            Assert.NotNull(_fixture.Resolve<IEsignRequestSingleService>());
            Assert.NotNull(_fixture.Resolve<ISignatureEncSingleService>());
            Assert.NotNull(_fixture.Resolve<IHttpClientFactory>());
        }

        [Fact]
        public async Task J2_a_signed_call_is_accepted_and_a_wrong_key_is_refused()
        {
            // A real upload is needed first so the status query below names a file the host knows,
            // and only the signature can make it fail.
            var fileId = await _fixture.UploadAsync(ESignFixture.Pdf("J2"));
            var requests = _fixture.Resolve<IEsignRequestSingleService>();
            var options = _fixture.Resolve<SaasESignOptions>();

            // HttpRequestAsync takes the request DTO and the response type; code 0 means the host
            // accepted the signed call.
            var accepted = await requests.HttpRequestAsync<UploadStatus, UploadStatusRespones>(new UploadStatus { fileId = fileId });
            Assert.Equal(0, accepted.code);

            var key = options.APPKEY;
            // The test relies on the request service reading APPKEY from this same options
            // instance when it signs each call. A signature made with the wrong key must give a
            // nonzero code and null data.
            options.APPKEY = "not-the-key";
            try
            {
                var refused = await requests.HttpRequestAsync<UploadStatus, UploadStatusRespones>(new UploadStatus { fileId = fileId });
                Assert.NotEqual(0, refused.code);
                Assert.Null(refused.data);
            }
            finally
            {
                // Restored in finally so a failed assertion can't leave the wrong key on the
                // shared options for later tests in the collection.
                options.APPKEY = key;
            }
        }

        [Fact]
        public void J2_the_signed_text_sorts_the_query_and_keeps_an_empty_date_line()
        {
            // Query keys are sorted before joining: b=2, a=1 becomes "?a=1&b=2". An empty
            // dictionary gives the bare path with no '?'.
            var url = SignatureUtils.SignatureQueryUrl("/v3/x", new Dictionary<string, string> { ["b"] = "2", ["a"] = "1" });
            Assert.Equal("/v3/x?a=1&b=2", url);
            Assert.Equal("/v3/x", SignatureUtils.SignatureQueryUrl("/v3/x", new Dictionary<string, string>()));
            Assert.Equal("GET\n*/*\n\napplication/json; charset=utf-8\n\n/v3/x?a=1&b=2", SignatureUtils.SignatureStr("GET", "", url));
        }

        [Fact]
        public void J3_a_notification_is_checked_by_its_app_id_and_its_signature()
        {
            var signature = _fixture.Resolve<ISignatureEncSingleService>();
            var appId = _fixture.Configuration["ESign:Auth:AppId"];
            const string body = "{\"action\":\"SIGN_FLOW_COMPLETE\"}", timestamp = "1765666800000";
            using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(_fixture.Configuration["ESign:Auth:AppKey"]));
            // The expected header is the lower-case hex HMAC-SHA256, keyed with the app key, of
            // the timestamp followed directly by the body with no separator.
            var signed = Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(timestamp + body))).ToLowerInvariant();
            // Builds the three notification headers with only the app id varying, so each refusal
            // below changes one thing.
            Dictionary<string, StringValues> Headers(string id) =>
                new() { ["X-Tsign-Open-App-Id"] = id, ["X-Tsign-Open-TIMESTAMP"] = timestamp, ["X-Tsign-Open-SIGNATURE"] = signed };

            // Accepted only when all three headers are present, the app id matches and the body is
            // the one that was signed.
            Assert.True(signature.EsignAuthenticate(Headers(appId), body));
            // Only the app id header is given, so the missing timestamp and signature must fail
            // the check.
            Assert.False(signature.EsignAuthenticate(new Dictionary<string, StringValues> { ["X-Tsign-Open-App-Id"] = appId }, body));
            // Changing the body after signing must invalidate the signature even though every
            // header is right.
            Assert.False(signature.EsignAuthenticate(Headers(appId), body.Replace("COMPLETE", "REVOKE")));
            Assert.False(signature.EsignAuthenticate(Headers("other"), body));
            Assert.False(signature.EsignAuthenticate(new Dictionary<string, StringValues>(), body));
        }

        [Fact]
        public async Task J4_a_file_uploads_through_both_address_calls()
        {
            // Both files are uploaded: one through the fixture's helper, the other through the V3
            // GetFileUploadUrl request built by hand below.
            var bytes = ESignFixture.Pdf("J4");
            var v1FileId = await _fixture.UploadAsync(bytes);

            using var stream = new MemoryStream(bytes);
            // The MD5 and byte count declared when requesting the address must match the bytes
            // uploaded afterwards, or the upload is refused (see the next test).
            var md5 = SignatureUtils.EsignFileStreamMD5(stream);
            var address = await _fixture.Resolve<IEsignRequestSingleService>().HttpRequestAsync<GetFileUploadUrl, GetFileUploadUrlRespones>(
                new GetFileUploadUrl { RequestData = new GetFileUploadUrlData { contentMd5 = md5, fileName = "v3.pdf", fileSize = bytes.Length } });
            Assert.Equal(0, address.code);
            // The V3 address is in fileUploadUrl; the same MD5 goes with the content. An errCode
            // of 0 means the bytes were stored.
            var uploaded = await _fixture.Resolve<IEsignFileUploadService>().UploadFileAsync(
                new UploadFileDto { Uri = address.data.fileUploadUrl, Content = stream, ContentMD5 = md5 });
            Assert.Equal(0, uploaded.errCode);

            var simple = _fixture.Resolve<IESignSimpleService>();
            // 2 is the status a file reaches once its bytes are accepted. A file that has an
            // address but no accepted bytes stays at 0 (see J5 and the next test).
            Assert.Equal(2, (await simple.GetFileDetailAsync(v1FileId)).data.status);
            Assert.Equal(2, (await simple.GetFileDetailAsync(address.data.fileId)).data.status);
        }

        [Fact]
        public async Task J4_an_upload_whose_content_md5_does_not_match_is_refused()
        {
            var bytes = ESignFixture.Pdf("J4 refused");
            // The MD5 of an unrelated string, so the declared MD5 can't match the PDF bytes sent
            // below.
            var md5 = SignatureUtils.JsonConvertToMD5("other bytes");
            var simple = _fixture.Resolve<IESignSimpleService>();
            // The simple service's address call returns the address as uploadUrl, while the V3 DTO
            // uses fileUploadUrl.
            var address = await simple.GetUpLoadUrlAsync(new Services.SimpleDto.GetUploadUrlDto { contentMd5 = md5, fileName = "bad.pdf", fileSize = bytes.Length });

            var uploaded = await _fixture.Resolve<IEsignFileUploadService>().UploadFileAsync(
                new UploadFileDto { Uri = address.data.uploadUrl, Content = new MemoryStream(bytes), ContentMD5 = md5 });

            // A refused upload gives a nonzero errCode with a non-empty message, and the file
            // stays at status 0.
            Assert.NotEqual(0, uploaded.errCode);
            Assert.False(string.IsNullOrEmpty(uploaded.msg));
            Assert.Equal(0, (await simple.GetFileDetailAsync(address.data.fileId)).data.status);
        }

        [Fact]
        public async Task J5_details_and_status_before_and_after_upload()
        {
            // Two page texts give a two-page PDF, which is why pdfTotalPages is expected to be "2"
            // below.
            var bytes = ESignFixture.Pdf("one", "two");
            using var stream = new MemoryStream(bytes);
            var md5 = SignatureUtils.EsignFileStreamMD5(stream);
            var simple = _fixture.Resolve<IESignSimpleService>();
            var requests = _fixture.Resolve<IEsignRequestSingleService>();
            var address = await simple.GetUpLoadUrlAsync(new Services.SimpleDto.GetUploadUrlDto { contentMd5 = md5, fileName = "two.pdf", fileSize = bytes.Length });
            var fileId = address.data.fileId;

            // Read before any bytes are sent: status 0 with its matching status text.
            var before = await requests.HttpRequestAsync<UploadStatus, UploadStatusRespones>(new UploadStatus { fileId = fileId });
            Assert.Equal(0, before.data.status);
            Assert.Equal("文件未上传", before.data.StatusCodeMessage());

            await _fixture.Resolve<IEsignFileUploadService>().UploadFileAsync(new UploadFileDto { Uri = address.data.uploadUrl, Content = stream, ContentMD5 = md5 });

            var after = await requests.HttpRequestAsync<UploadStatus, UploadStatusRespones>(new UploadStatus { fileId = fileId });
            Assert.Equal("文件上传已完成", after.data.StatusCodeMessage());
            var details = (await simple.GetFileDetailAsync(fileId)).data;
            Assert.Equal("two.pdf", details.name);
            Assert.Equal(bytes.Length, details.size);
            Assert.Equal("文件上传已完成", details.StatusCodeMessage());
            // The page count comes back as a string, not a number.
            Assert.Equal("2", details.pdfTotalPages);
            // The download URL must give back exactly the uploaded bytes.
            Assert.Equal(bytes, await _fixture.Browser.GetByteArrayAsync(details.downloadUrl));
        }

        [Fact]
        public async Task J6_keyword_positions_are_found_per_page_and_an_unknown_file_is_refused()
        {
            // Page 1 has no keyword, page 2 has "Party A signature" and page 3 has "Party B
            // signature".
            var fileId = await _fixture.UploadAsync(ESignFixture.Pdf("Preamble", "Party A signature", "Party B signature"));
            var simple = _fixture.Resolve<IESignSimpleService>();

            // Keywords are passed as params. The second one has surrounding spaces to check that
            // results report it trimmed.
            var found = await simple.SearchTextPDFAsync(fileId, "Party A", " signature ");

            Assert.Equal(0, found.code);
            // Results come back in the order the keywords were given, with whitespace trimmed from
            // each keyword.
            Assert.Equal(new[] { "Party A", "signature" }, found.data.Select(d => d.keyword));
            var partyA = Assert.Single(found.data[0].positionList);
            // Page indexes count from 1, so the second page is 2.
            Assert.Equal(2, partyA.pageIndex);
            // The third argument is a precision, so coordinates only need to match to one decimal
            // place.
            Assert.Equal(72, partyA.coordinateList.Single().stposx, 1);
            Assert.Equal(700, partyA.coordinateList.Single().posy, 1);
            // "signature" appears on pages 2 and 3 and not on page 1.
            Assert.Equal(new[] { 2, 3 }, found.data[1].positionList.Select(p => p.pageIndex));

            // An unknown file id must give a nonzero code and null data, not an empty list.
            var refused = await simple.SearchTextPDFAsync("no-such-file", "Party A");
            Assert.NotEqual(0, refused.code);
            Assert.Null(refused.data);
        }
    }
}
