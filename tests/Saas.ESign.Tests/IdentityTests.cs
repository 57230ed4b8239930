/*
 * Checks person and organisation identity lookups and the auth links that confirm them. Small
 * helpers wrap each request type in the generic request service, and each auth-link helper
 * requests a single authorised scope for identity info. The positive tests keep one order: look
 * up, confirm the unverified state (real-name status 1, no authorised info), request an auth link
 * with identity details, fetch it with the Browser client, then look up again by the returned id
 * and expect status 2 with the details filled in. The last test covers requests that name nobody
 * or an unknown id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Saas.ESign.Client;
using Saas.ESign.Dtos;
using Saas.ESign.Dtos.V2.Open.Accounts;
using Saas.ESign.Dtos.V3;
using Saas.ESign.Dtos.V3.Organizations;
using Saas.ESign.Dtos.V3.Persons;
using Xunit;

namespace Saas.ESign.Tests
{
    /// <summary>J13–J14: identity lookups and auth links.</summary>
    [Collection("ESign")]
    public class IdentityTests
    {
        private readonly ESignFixture _fixture;
        private readonly IEsignRequestSingleService _requests;

        public IdentityTests(ESignFixture fixture)
        {
            _fixture = fixture;
            _requests = fixture.Resolve<IEsignRequestSingleService>();
        }

        private Task<AuthorizerInfoRespones> AuthorizerAsync(AuthorizerInfoData data) =>
            _requests.HttpRequestAsync<AuthorizerInfo, AuthorizerInfoRespones>(new AuthorizerInfo { RequestData = data });

        private Task<PsnIdentityInfoRespones> PersonAsync(PsnIdentityInfoData data) =>
            _requests.HttpRequestAsync<PsnIdentityInfo, PsnIdentityInfoRespones>(new PsnIdentityInfo { RequestData = data });

        private Task<OrgIdentityInfoRespones> OrgAsync(OrgIdentityInfoData data) =>
            _requests.HttpRequestAsync<OrgIdentityInfo, OrgIdentityInfoRespones>(new OrgIdentityInfo { RequestData = data });

        /// <summary>
        /// Only the person identity-info scope is requested, which is what makes authorizeUserInfo
        /// true after the link is followed.
        /// </summary>
        private Task<PsnAuthUrlRespones> PsnAuthAsync(Psnauthconfig config) =>
            _requests.HttpRequestAsync<PsnAuthUrl, PsnAuthUrlRespones>(new PsnAuthUrl
            {
                RequestData = new PsnAuthUrlData
                {
                    psnAuthConfig = config,
                    authorizeConfig = new Authorizeconfig { authorizedScopes = new List<string> { AuthorizedScopes.get_psn_identity_info } }
                }
            });

        private Task<OrgAuthUrlRespones> OrgAuthAsync(Orgauthconfig config) =>
            _requests.HttpRequestAsync<OrgAuthUrl, OrgAuthUrlRespones>(new OrgAuthUrl
            {
                RequestData = new OrgAuthUrlData
                {
                    orgAuthConfig = config,
                    authorizeConfig = new Authorizeconfig { authorizedScopes = new List<string> { AuthorizedScopes.get_org_identity_info } }
                }
            });

        [Fact]
        public async Task J13_J14_a_person_is_real_named_by_following_its_auth_link()
        {
            // A lookup by mobile already returns an account id before any real-naming, with no
            // name and an empty cert-type text.
            var first = await AuthorizerAsync(new AuthorizerInfoData { mobile = "13900001301" });
            Assert.Equal(0, first.code);
            Assert.False(string.IsNullOrEmpty(first.data.accountId));
            Assert.Null(first.data.name);
            Assert.Equal("", first.data.CertTypeMessage());
            // The person lookup by account must give the same id as the authorizer lookup.
            var before = (await PersonAsync(new PsnIdentityInfoData { psnAccount = "13900001301" })).data;
            Assert.Equal(first.data.accountId, before.psnId);
            Assert.Equal(1, before.realnameStatus);
            Assert.False(before.authorizeUserInfo);

            // The identity details go with the auth request; following the link applies them to
            // the account.
            var link = await PsnAuthAsync(new Psnauthconfig
            {
                psnAccount = "13900001301",
                psnInfo = new Dtos.V3.Psninfo { psnName = "张三", psnIDCardNum = "110101199001011234", psnIDCardType = CardType.CRED_PSN_CH_IDCARD }
            });
            Assert.Equal(0, link.code);
            // The tests rely on a GET of the auth link completing the authorisation.
            await _fixture.Browser.GetStringAsync(link.data.authUrl);

            // Looked up by account id this time, so the id from the first call is the one that was
            // real-named.
            var after = await AuthorizerAsync(new AuthorizerInfoData { accountId = first.data.accountId });
            Assert.Equal("张三", after.data.name);
            Assert.Equal("110101199001011234", after.data.certNo);
            Assert.Equal("中国大陆居民身份证", after.data.CertTypeMessage());
            var identity = (await PersonAsync(new PsnIdentityInfoData { psnId = first.data.accountId })).data;
            Assert.Equal(2, identity.realnameStatus);
            Assert.True(identity.authorizeUserInfo);
        }

        [Fact]
        public async Task J13_J14_an_organisation_is_real_named_by_following_its_auth_link()
        {
            // Looked up by name before authorisation: status 1 and no organisation details.
            var before = (await OrgAsync(new OrgIdentityInfoData { orgName = "测试科技有限公司" })).data;
            Assert.Equal(1, before.realNameStatus);
            Assert.Null(before.orgInfo);

            var link = await OrgAuthAsync(new Orgauthconfig
            {
                orgName = "测试科技有限公司",
                orgInfo = new Orginfo { orgIDCardNum = "91330100MA2XXXXX1X", orgIDCardType = OrgIDCardType.CRED_ORG_USCC, legalRepName = "李四" }
            });
            Assert.Equal(0, link.code);
            await _fixture.Browser.GetStringAsync(link.data.authUrl);

            // Looked up by the id from the first call, so it is the same organisation that the
            // link confirmed.
            var after = (await OrgAsync(new OrgIdentityInfoData { orgId = before.orgId })).data;
            Assert.Equal(2, after.realNameStatus);
            Assert.True(after.authorizeUserInfo);
            Assert.Equal("李四", after.orgInfo.legalRepName);
            // The same organisation can be found by certificate number and type once it is
            // real-named.
            var byCertificate = await OrgAsync(new OrgIdentityInfoData { orgIDCardNum = "91330100MA2XXXXX1X", orgIDCardType = OrgIDCardType.CRED_ORG_USCC });
            Assert.Equal(before.orgId, byCertificate.data.orgId);
        }

        [Fact]
        public async Task J13_J14_calls_that_name_nobody_or_an_unknown_id_are_refused()
        {
            // A request with no identifier must be refused with null data.
            var nobody = await AuthorizerAsync(new AuthorizerInfoData());
            Assert.NotEqual(0, nobody.code);
            Assert.Null(nobody.data);
            // Auth-link requests with an empty config are refused for both persons and
            // organisations.
            Assert.NotEqual(0, (await PsnAuthAsync(new Psnauthconfig())).code);
            Assert.NotEqual(0, (await OrgAuthAsync(new Orgauthconfig())).code);
            Assert.NotEqual(0, (await PersonAsync(new PsnIdentityInfoData { psnId = "unknown" })).code);
        }
    }
}
