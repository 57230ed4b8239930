/*
 * Takes signing flows from start to end: creating a flow in one step from an uploaded PDF, then
 * starting, signing, archiving and revoking it. It also adds signers with sign areas, reads status
 * and signer texts, lists and downloads documents, and gets sign links. The helpers chain
 * together. FlowAsync uploads a fresh two-page PDF and passes it to CreateAsync, which builds the
 * one-step DTO with one signer per account. SignUrlAsync asks for a signer's link, and SignAsync
 * completes that signer's signature by fetching the link with the fixture's Browser client. In J8
 * the flow status is 0 after creation without auto start, 1 once started and until archived, and 2
 * after archiving. Each test uses its own accounts.
 */
using System.Linq;
using System.Threading.Tasks;
using Mirero.Saas.ESign.Dtos.V3.Signflows;
using Newtonsoft.Json.Linq;
using Saas.ESign.Client;
using Saas.ESign.Dtos.Api.V3.Signflows;
using Saas.ESign.Dtos.V1.Signflows;
using Saas.ESign.Dtos.V3;
using Saas.ESign.Dtos.V3.Signflows;
using Saas.ESign.Services;
using Saas.ESign.Services.SimpleDto;
using Xunit;

namespace Saas.ESign.Tests
{
    /// <summary>J7–J12: signing flows.</summary>
    [Collection("ESign")]
    public class FlowTests
    {
        /// <summary>
        /// Resolved once in the constructor. Every test works through the simple service or the
        /// generic request service.
        /// </summary>
        private readonly ESignFixture _fixture;
        private readonly IESignSimpleService _simple;
        private readonly IEsignRequestSingleService _requests;

        public FlowTests(ESignFixture fixture)
        {
            _fixture = fixture;
            _simple = fixture.Resolve<IESignSimpleService>();
            _requests = fixture.Resolve<IEsignRequestSingleService>();
        }

        private async Task<CreateFlowOneStepRespones> CreateAsync(string fileId, bool autoInitiate, bool autoArchive, params string[] accounts)
        {
            // businessScene "lease" comes back later as the flow title (J10).
            var dto = new CreateFlowOneStepDto { fileId = fileId, autoInitiate = autoInitiate, autoArchive = autoArchive, businessScene = "lease" };
            // Every signer gets identity type 1. An account may be a mobile number or an email,
            // and the host tells them apart (J10 finds signers by mobile or by email).
            dto.Signers.AddRange(accounts.Select(a => new SignerDto { signerAccount = a, actorIndentityType = 1 }));
            return await _simple.CreateFlowOneStepAsync(dto);
        }

        /// <summary>
        /// Returns only the flow id, so if creation is refused this fails with a null-reference
        /// error on data instead of an assertion.
        /// </summary>
        private async Task<string> FlowAsync(bool autoInitiate, bool autoArchive, params string[] accounts) =>
            (await CreateAsync(await _fixture.UploadAsync(ESignFixture.Pdf("Party A", "Party B")), autoInitiate, autoArchive, accounts)).data.flowId;

        /// <summary>
        /// urlType defaults to 1 and appScheme to null. J12 shows that type 2 is refused without an
        /// app scheme.
        /// </summary>
        private Task<SignFlowUrlRespones> SignUrlAsync(string flowId, string account, int urlType = 1, string appScheme = null) =>
            _requests.HttpRequestAsync<SignFlowUrl, SignFlowUrlRespones>(new SignFlowUrl
            {
                SignFlowId = flowId,
                RequestData = new SignFlowUrlData { urlType = urlType, appScheme = appScheme, operators = new Operator { psnAccount = account } }
            });

        /// <summary>
        /// The tests rely on a plain GET of the sign link counting as that account signing; later
        /// status checks depend on it.
        /// </summary>
        private async Task SignAsync(string flowId, string account) =>
            await _fixture.Browser.GetStringAsync((await SignUrlAsync(flowId, account)).data.url);

        private async Task<SignFlowStatusResponesData> StatusAsync(string flowId) =>
            (await _requests.HttpRequestAsync<SignFlowStatus, SignFlowStatusRespones>(new SignFlowStatus { SignFlowId = flowId })).data;

        [Fact]
        public async Task J7_a_flow_is_created_in_one_step_and_needs_uploaded_documents()
        {
            // With autoInitiate set, the flow is started at once, so status is 1 with no separate
            // start call.
            var created = await CreateAsync(await _fixture.UploadAsync(ESignFixture.Pdf("J7")), true, true, "13800000701", "j7@mail.test");
            Assert.Equal(0, created.code);
            Assert.Equal(1, (await StatusAsync(created.data.flowId)).signFlowStatus);
            var signers = await _requests.HttpRequestAsync<SignFlowSigners, ESignRespones<JObject>>(new SignFlowSigners { SignFlowId = created.data.flowId });
            // Signers are read as a raw JObject. Each signer must have exactly one sign field, of
            // sign type 1.
            Assert.All(signers.data["signers"], s => Assert.Equal(1, (int)s["signFields"].Single()["signType"]));

            // An address is requested but no bytes are sent, so the file never leaves status 0 and
            // creating a flow on it must be refused with null data.
            var address = await _simple.GetUpLoadUrlAsync(new GetUploadUrlDto { contentMd5 = "bm90IHVwbG9hZGVk", fileName = "never.pdf", fileSize = 10 });
            var refused = await CreateAsync(address.data.fileId, true, true, "13800000701");
            Assert.NotEqual(0, refused.code);
            Assert.Null(refused.data);
        }

        [Fact]
        public async Task J8_a_flow_is_started_signed_archived_and_revoked()
        {
            // Without auto start the new flow stays at status 0 until the explicit start call.
            var flowId = await FlowAsync(false, false, "13800000801", "13800000802");
            Assert.Equal(0, (await StatusAsync(flowId)).signFlowStatus);
            Assert.Equal(0, (await _requests.HttpRequestAsync<SignFlowStart, SignFlowStartRespones>(new SignFlowStart { flowId = flowId })).code);
            // A second start on a flow that is already started must be refused.
            Assert.NotEqual(0, (await _requests.HttpRequestAsync<SignFlowStart, SignFlowStartRespones>(new SignFlowStart { flowId = flowId })).code);

            await SignAsync(flowId, "13800000801");
            // Archiving is refused while any signer still has to sign.
            var early = await _requests.HttpRequestAsync<SignFlowArchive, SignFlowArchiveRespones>(new SignFlowArchive { flowId = flowId });
            Assert.NotEqual(0, early.code);

            await SignAsync(flowId, "13800000802");
            // Every signer has signed, but the status stays 1 because autoArchive was off;
            // archiving is a separate call.
            Assert.Equal(1, (await StatusAsync(flowId)).signFlowStatus);
            Assert.Equal(0, (await _requests.HttpRequestAsync<SignFlowArchive, SignFlowArchiveRespones>(new SignFlowArchive { flowId = flowId })).code);
            Assert.Equal(2, (await StatusAsync(flowId)).signFlowStatus);
            // Once the flow is archived it can no longer be revoked.
            Assert.NotEqual(0, (await _simple.RevokeFlowAsync(flowId, "too late")).code);

            var other = await FlowAsync(true, true, "13800000803");
            // A started flow that is not yet signed can be revoked. The reason given is echoed
            // back and the status text changes.
            var revoked = await _simple.RevokeFlowAsync(other, "客户取消");
            Assert.Equal(0, revoked.code);
            Assert.Equal("客户取消", revoked.data.revokeReason);
            Assert.Equal("撤销", (await StatusAsync(other)).GetFlowStatusMessage());
        }

        [Fact]
        public async Task J9_sign_areas_add_a_signer_with_its_fields_and_notices()
        {
            var flowId = await FlowAsync(true, true, "13800000901");
            // signType 2 with an explicit width and position. The page is sent as the string "2"
            // but read back from the host as the integer 2.
            var signer = new SignersDto
            {
                signerAccount = "13800000902", signType = 2, width = 120,
                posBean = new Posbean { posPage = "2", posX = 200, posY = 300 }
            };
            var input = new UpdateFlowSignedAreaDto { EsignFlowId = flowId, NoticeTypes = "SMS" };
            input.Signers.Add(signer);

            // Resolved as the concrete ESignSimpleService and called without awaiting or reading a
            // result. The test then checks the effect only through the signer list.
            _fixture.Resolve<ESignSimpleService>().UpdateFlowSignedArea(input);

            var signers = await _requests.HttpRequestAsync<SignFlowSigners, ESignRespones<JObject>>(new SignFlowSigners { SignFlowId = flowId });
            // The new signer is found by mobile because the flow's first signer is still there.
            var added = signers.data["signers"].Single(s => (string)s["signerAccount"]["mobile"] == "13800000902");
            Assert.Equal("SMS", (string)added["noticeTypes"]);
            var field = added["signFields"].Single();
            Assert.Equal(2, (int)field["signType"]);
            Assert.Equal(120, (int)field["width"]);
            Assert.Equal(2, (int)field["posPage"]);
        }

        [Fact]
        public async Task J10_status_and_signers_are_read_with_their_texts()
        {
            // The email signer signs first, so the mobile signer is still pending at the checks
            // below.
            var flowId = await FlowAsync(true, true, "13800001001", "j10@mail.test");
            await SignAsync(flowId, "j10@mail.test");

            var status = await StatusAsync(flowId);
            Assert.Equal("签署中", status.GetFlowStatusMessage());
            // The end time is the string "0" while the flow is unfinished.
            Assert.Equal("0", status.signFlowEndTime);
            var flow = await _requests.HttpRequestAsync<SignFlow, SignFlowRespones>(new SignFlow { signFlowId = flowId });
            Assert.Equal("lease", flow.data.signFlowTitle);

            // Read here through the typed response, where J7 and J9 used a raw JObject.
            var signers = (await _requests.HttpRequestAsync<SignFlowSigners, SignFlowSignersRespones>(new SignFlowSigners { SignFlowId = flowId })).data.signers;
            // Each signer has its own status text, so the pending and the signed signer must read
            // differently.
            Assert.Equal("等待签署", signers.Single(s => s.signerAccount.mobile == "13800001001").SignStatusMessage());
            Assert.Equal("已签署", signers.Single(s => s.signerAccount.email == "j10@mail.test").SignStatusMessage());

            await SignAsync(flowId, "13800001001");
            // After the last signer the status text changes, because autoArchive is on for this
            // flow.
            Assert.Equal("完成", (await StatusAsync(flowId)).GetFlowStatusMessage());
        }

        [Fact]
        public async Task J11_documents_and_download_addresses_once_done()
        {
            // The file name given here must come back unchanged in the document list.
            var fileId = await _fixture.UploadAsync(ESignFixture.Pdf("J11"), "j11.pdf");
            var flowId = (await CreateAsync(fileId, true, true, "13800001101")).data.flowId;

            var doc = Assert.Single((await _simple.GetSignedDocumentsAsync(flowId)).data.docs);
            Assert.Equal(fileId, doc.fileId);
            Assert.Equal("j11.pdf", doc.fileName);
            // Download addresses are refused before the flow is signed.
            var early = await _requests.HttpRequestAsync<SignFlowDownload, SignFlowDownloadRespones>(new SignFlowDownload { SignFlowId = flowId });
            Assert.NotEqual(0, early.code);

            await SignAsync(flowId, "13800001101");
            var files = (await _requests.HttpRequestAsync<SignFlowDownload, SignFlowDownloadRespones>(new SignFlowDownload { SignFlowId = flowId })).data.files;
            // Only the length is compared, against a second call to Pdf with the same text, so the
            // test relies on Pdf giving the same bytes for the same input.
            Assert.Equal(ESignFixture.Pdf("J11").Length, (await _fixture.Browser.GetByteArrayAsync(Assert.Single(files).downloadUrl)).Length);
        }

        [Fact]
        public async Task J12_sign_links_and_execute_urls()
        {
            var flowId = await FlowAsync(true, true, "13800001201");

            var link = await SignUrlAsync(flowId, "13800001201");
            Assert.Equal(0, link.code);
            Assert.Contains(flowId, link.data.url);
            // Leaving urlType unset must give the same link as the helper's type 1. data?.url
            // turns a refused call into a failed equality instead of an exception.
            Assert.Equal(link.data.url, (await _requests.HttpRequestAsync<SignFlowUrl, SignFlowUrlRespones>(new SignFlowUrl
            {
                SignFlowId = flowId, RequestData = new SignFlowUrlData { operators = new Operator { psnAccount = "13800001201" } }
            })).data?.url);
            // urlType 2 needs an appScheme: refused without one and accepted with one.
            Assert.NotEqual(0, (await SignUrlAsync(flowId, "13800001201", 2)).code);
            Assert.Equal(0, (await SignUrlAsync(flowId, "13800001201", 2, "app://sign")).code);
            // An account that is not a signer of this flow can't get a sign link.
            Assert.NotEqual(0, (await SignUrlAsync(flowId, "13800009999")).code);

            // The executeUrl call with urlType 1 and the signer account must give the same link as
            // SignFlowUrl.
            var sign = await _requests.HttpRequestAsync<executeUrl, executeUrlRespones>(new executeUrl
            {
                flowId = flowId,
                RequestData = new executeUrlData { urlType = 1, signerAccount = "13800001201" }
            });
            Assert.Equal(link.data.url, sign.data.url);
            // With empty request data the returned page must show the same status text J10 reads
            // while the flow is still being signed.
            var result = await _requests.HttpRequestAsync<executeUrl, executeUrlRespones>(new executeUrl { flowId = flowId, RequestData = new executeUrlData() });
            Assert.Contains("签署中", await _fixture.Browser.GetStringAsync(result.data.url));
        }
    }
}
