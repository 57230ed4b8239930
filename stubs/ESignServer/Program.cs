// Stand-in for the e-Sign open API, for tests and local runs: not the e-Sign service itself.
// It keeps files, flows, people and organisations in memory, takes its app id and key from appsettings.json,
// checks every API call as the client signs it, and serves stand-in pages for the sign, result and auth links.
// Start: dotnet run --project stubs/ESignServer --urls http://127.0.0.1:5080
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using ESignServer;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o =>
{
    o.SerializerOptions.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull;
    o.SerializerOptions.Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
});
var app = builder.Build();
var appId = app.Configuration["ESign:Auth:AppId"] ?? "";
var appKey = app.Configuration["ESign:Auth:AppKey"] ?? "";
var store = new Store();
const long MaxFileSize = 20971520;

// Every API call is signed: method, Accept, Content-MD5, Content-Type, an empty date line, then the path with its
// query pairs sorted by key, keyed with the app key (HMAC-SHA256, Base64). POST also carries the body's Content-MD5.
app.Use(async (context, next) =>
{
    var request = context.Request;
    var path = request.Path.Value ?? "";
    if (!new[] { "/v1/", "/v2/", "/v3/", "/api/" }.Any(path.StartsWith))
    {
        await next();
        return;
    }
    using var buffer = new MemoryStream();
    await request.Body.CopyToAsync(buffer);
    var body = buffer.ToArray();
    context.Items["body"] = Encoding.UTF8.GetString(body);

    var contentMd5 = "";
    if (request.Method == "POST")
    {
        contentMd5 = Convert.ToBase64String(MD5.HashData(body));
        if (request.Headers["Content-MD5"] != contentMd5)
        {
            await Refuse(401, "Content-MD5 does not match the body").ExecuteAsync(context);
            return;
        }
    }
    var query = string.Join("&", request.Query.OrderBy(q => q.Key, StringComparer.Ordinal).Select(q => $"{q.Key}={q.Value}"));
    var text = string.Join("\n", request.Method, "*/*", contentMd5, "application/json; charset=utf-8", "",
        query.Length > 0 ? $"{path}?{query}" : path);
    using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(appKey));
    var signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
    if (request.Headers["X-Tsign-Open-App-Id"] != appId)
        await Refuse(401, "unknown app id").ExecuteAsync(context);
    else if (request.Headers["X-Tsign-Open-Ca-Signature"] != signature)
        await Refuse(401, "signature does not match").ExecuteAsync(context);
    else
        await next();
});

// ---- Files ----
app.MapPost("/v1/files/getUploadUrl", (HttpContext c) => UploadAddress(c, "uploadUrl"));
app.MapPost("/v3/files/file-upload-url", (HttpContext c) => UploadAddress(c, "fileUploadUrl"));

app.MapPut("/upload/{fileId}", async (HttpContext c, string fileId) =>
{
    using var buffer = new MemoryStream();
    await c.Request.Body.CopyToAsync(buffer);
    var bytes = buffer.ToArray();
    var md5 = c.Request.Headers["Content-MD5"].ToString();
    lock (store.Gate)
    {
        if (!store.Files.TryGetValue(fileId, out var file))
            return Results.Json(new { errCode = 404, msg = "unknown upload address" });
        if (md5 != file.ContentMd5)
            return Results.Json(new { errCode = 400, msg = "Content-MD5 differs from the one named for this address" });
        if (md5 != Convert.ToBase64String(MD5.HashData(bytes)))
            return Results.Json(new { errCode = 400, msg = "Content-MD5 does not match the bytes" });
        file.Bytes = bytes;
        file.Size = bytes.Length;
        file.Status = 2;
        file.Pages = IsPdf(bytes) ? Store.PageCount(bytes) : null;
        return Results.Json(new { errCode = 0, msg = "成功" });
    }
});

app.MapGet("/download/{fileId}", (string fileId) =>
{
    lock (store.Gate)
        return store.Files.TryGetValue(fileId, out var file) && file.Bytes != null
            ? Results.File(file.Bytes, "application/octet-stream", file.Name)
            : Results.NotFound();
});

app.MapGet("/v1/files/{fileId}", (HttpContext c, string fileId) =>
{
    lock (store.Gate)
    {
        if (!store.Files.TryGetValue(fileId, out var file))
            return Refuse(404, "file not found");
        return Ok(new
        {
            fileId = file.Id, name = file.Name, size = file.Size, status = file.Status,
            downloadUrl = file.Status == 2 ? $"{Base(c)}/download/{file.Id}" : null,
            pdfTotalPages = file.Pages?.ToString()
        });
    }
});

app.MapGet("/v1/files/{fileId}/status", (string fileId) =>
{
    lock (store.Gate)
        return store.Files.TryGetValue(fileId, out var file) ? Ok(new { status = file.Status }) : Refuse(404, "file not found");
});

app.MapGet("/v1/documents/{fileId}/searchWordsPosition", (string fileId, string? keywords) =>
{
    byte[]? bytes;
    lock (store.Gate)
        bytes = store.Files.GetValueOrDefault(fileId)?.Bytes;
    if (bytes == null)
        return Refuse(404, "file not found or not uploaded");
    if (!IsPdf(bytes))
        return Refuse(400, "file is not a PDF");
    if (string.IsNullOrEmpty(keywords))
        return Refuse(400, "keywords are needed");
    return Ok(keywords.Split(',').Select(k => new { fileId, keyword = k, positionList = Store.FindKeyword(bytes, k) }));
});

// ---- Flows ----
app.MapPost("/api/v3/signflows/createFlowOneStep", (HttpContext c) =>
{
    var body = Body(c);
    lock (store.Gate)
    {
        var flowInfo = body["flowInfo"];
        var flow = new Flow
        {
            Title = Str(flowInfo?["businessScene"]) ?? "",
            AutoArchive = Flag(flowInfo?["autoArchive"]),
            InitiatorId = Str(flowInfo?["initiatorAccountId"])
        };
        foreach (var doc in Items(body["docs"]))
        {
            var file = store.Files.GetValueOrDefault(Str(doc?["fileId"]) ?? "");
            if (file?.Status != 2)
                return Refuse(400, $"document {Str(doc?["fileId"])} was not uploaded");
            flow.Docs.Add(file);
        }
        if (flow.Docs.Count == 0)
            return Refuse(400, "a flow needs a document");
        foreach (var item in Items(body["signers"]))
        {
            var account = Str(item?["signerAccount"]?["signerAccount"]);
            if (string.IsNullOrEmpty(account))
                return Refuse(400, "a signer has no account");
            var signer = new FlowSigner { Party = store.Person(account), Order = Int(item?["signOrder"]) };
            foreach (var field in Items(item?["signfields"]))
            {
                var (added, error) = NewField(flow, field);
                if (error != null)
                    return Refuse(400, error);
                signer.Fields.Add(added!);
            }
            flow.Signers.Add(signer);
        }
        if (flow.Signers.Count == 0)
            return Refuse(400, "a flow needs a signer");
        if (Flag(flowInfo?["autoInitiate"]))
            StartFlow(flow);
        store.Flows[flow.Id] = flow;
        return Ok(new { flowId = flow.Id });
    }
});

app.MapPut("/v1/signflows/{flowId}/start", (string flowId) => WithFlow(flowId, flow =>
{
    if (flow.Status != 0)
        return Refuse(409, "only a draft flow can be started");
    StartFlow(flow);
    return Ok();
}));

app.MapPut("/v1/signflows/{flowId}/archive", (string flowId) => WithFlow(flowId, flow =>
{
    if (flow.Status != 1)
        return Refuse(409, "only a flow that is being signed can be archived");
    if (flow.Signers.Any(s => s.Status != 2))
        return Refuse(409, "a signer has not signed yet");
    Finish(flow);
    return Ok();
}));

app.MapPut("/v1/signflows/{flowId}/revoke", (string flowId, string? revokeReason) => WithFlow(flowId, flow =>
{
    if (flow.Status is 2 or 3)
        return Refuse(409, "a done or revoked flow cannot be revoked");
    flow.Status = 3;
    flow.RevokeReason = revokeReason;
    return Ok(new { operatorId = flow.InitiatorId, revokeReason });
}));

app.MapGet("/v1/signflows/{flowId}/documents", (HttpContext c, string flowId) => WithFlow(flowId, flow => Ok(new
{
    docs = flow.Docs.Select(d => new { fileId = d.Id, fileName = d.Name, fileUrl = $"{Base(c)}/download/{d.Id}", flowId })
})));

app.MapPost("/v3/sign-flow/{flowId}/signers/sign-fields", (HttpContext c, string flowId) => WithFlow(flowId, flow =>
{
    if (flow.Status is 2 or 3)
        return Refuse(409, "a done or revoked flow takes no sign fields");
    var added = new List<(FlowSigner Signer, Field Field, string? Notice)>();
    foreach (var item in Items(Body(c)["signers"]))
    {
        var (party, error) = NamedParty(item?["psnSignerInfo"]?["psnAccount"], item?["psnSignerInfo"]?["psnId"], false);
        if (party == null && error == null)
            (party, error) = NamedParty(null, item?["orgSignerInfo"]?["orgId"], true, item?["orgSignerInfo"]?["orgName"]);
        if (party == null)
            return Refuse(error == null ? 400 : 404, error ?? "a signer names nobody");
        var signer = flow.Signers.FirstOrDefault(s => s.Party == party) ?? new FlowSigner { Party = party };
        foreach (var node in Items(item?["signfields"]))
        {
            var (field, fieldError) = NewField(flow, node);
            if (fieldError != null)
                return Refuse(400, fieldError);
            added.Add((signer, field!, Str(item?["noticeConfig"]?["noticeTypes"])));
        }
    }
    if (added.Count == 0)
        return Refuse(400, "no sign fields were given");
    foreach (var (signer, field, notice) in added)
    {
        if (!flow.Signers.Contains(signer))
            flow.Signers.Add(signer);
        signer.Fields.Add(field);
        signer.NoticeTypes = notice;
    }
    return Ok(added.Select(a => new
    {
        signFieldId = a.Field.Id, fileId = a.Field.FileId,
        psnId = a.Signer.Party.IsOrg ? null : a.Signer.Party.Id, orgId = a.Signer.Party.IsOrg ? a.Signer.Party.Id : null
    }));
}));

app.MapGet("/v3/sign-flow/{flowId}", (string flowId) => WithFlow(flowId, flow =>
{
    var initiator = store.ById(flow.InitiatorId ?? "", false);
    return Ok(new
    {
        appId, autoArchive = flow.AutoArchive, signFlowTitle = flow.Title, signFlowId = flow.Id,
        signFlowStartTime = flow.Start?.ToString("o"), signFlowEndTime = flow.End?.ToString("o") ?? "0",
        signFlowStatus = flow.Status, signFlowDescription = flow.RevokeReason, initiatorId = flow.InitiatorId,
        initiatorAccount = initiator == null ? null : new { mobile = initiator.AccountMobile, email = initiator.Email }
    });
}));

app.MapGet("/v3/sign-flow/{flowId}/signers", (string flowId) => WithFlow(flowId, flow => Ok(new
{
    signers = flow.Signers.Select(s => new
    {
        signOrder = s.Order, signStatus = s.Status, signerId = s.Id, signerType = s.Party.IsOrg ? 1 : 0,
        signerName = s.Party.Name,
        signerAccount = new { mobile = s.Party.AccountMobile, email = s.Party.Email, orgName = s.Party.IsOrg ? s.Party.Name : null },
        noticeTypes = s.NoticeTypes,
        signFields = s.Fields.Select(f => new
        {
            signFieldId = f.Id, fileId = f.FileId, posPage = f.Page, posX = f.X, posY = f.Y, signType = f.SignType, width = f.Width
        })
    })
})));

app.MapGet("/v3/sign-flow/{flowId}/file-download-url", (HttpContext c, string flowId) => WithFlow(flowId, flow =>
    flow.Status != 2
        ? Refuse(409, "the flow is not done")
        : Ok(new { files = flow.Docs.Select(d => new { fileId = d.Id, fileName = d.Name, downloadUrl = $"{Base(c)}/download/{d.Id}" }) })));

app.MapPost("/v3/sign-flow/{flowId}/sign-url", (HttpContext c, string flowId) => WithFlow(flowId, flow =>
{
    var body = Body(c);
    var urlType = body["urlType"] == null ? 1 : Int(body["urlType"]);
    if (urlType is not (1 or 2))
        return Refuse(400, "urlType must be 1 or 2");
    if (urlType == 2 && string.IsNullOrEmpty(Str(body["appScheme"])))
        return Refuse(400, "urlType 2 needs appScheme");
    return SignLink(c, flow, Str(body["operator"]?["psnAccount"]), Str(body["operator"]?["psnId"]));
}));

app.MapGet("/v3/signflows/{flowId}/executeUrl", (HttpContext c, string flowId, string? urlType, string? signerAccount, string? accountId) =>
    WithFlow(flowId, flow => urlType == "1"
        ? SignLink(c, flow, signerAccount, accountId)
        : Ok(new { url = $"{Base(c)}/result/{flow.Id}", shortUrl = $"{Base(c)}/result/{flow.Id}" })));

// The stand-in for e-Sign's signing page: opening a signer's link signs for that signer.
app.MapGet("/sign/{flowId}/{signerId}", (string flowId, string signerId) =>
{
    lock (store.Gate)
    {
        var flow = store.Flows.GetValueOrDefault(flowId);
        var signer = flow?.Signers.FirstOrDefault(s => s.Id == signerId);
        if (flow == null || signer == null)
            return Page(404, "没有这个签署人 (no such signer)");
        if (flow.Status != 1)
            return Page(409, $"流程{Flow.StatusText(flow.Status)}，不能签署 (the flow is not being signed)");
        signer.Status = 2;
        if (flow.AutoArchive && flow.Signers.All(s => s.Status == 2))
            Finish(flow);
        return Page(200, $"已签署 (signed): {signer.Party.Account ?? signer.Party.Name}");
    }
});

app.MapGet("/result/{flowId}", (string flowId) =>
{
    lock (store.Gate)
        return store.Flows.TryGetValue(flowId, out var flow)
            ? Page(200, $"签署流程 {flow.Id}: {Flow.StatusText(flow.Status)} (status {flow.Status})")
            : Page(404, "没有这个签署流程 (no such flow)");
});

// ---- People and organisations ----
app.MapPost("/v2/open/accounts/authorizerInfo", (HttpContext c) =>
{
    var body = Body(c);
    lock (store.Gate)
    {
        var (person, error) = NamedParty(body["mobile"] ?? body["email"], body["accountId"], false);
        if (person == null)
            return Refuse(error == null ? 400 : 404, error ?? "mobile, email or accountId is needed");
        return Ok(new
        {
            accountId = person.Id, mobile = person.AccountMobile, email = person.Email, certNo = person.CertNo,
            name = person.Name, certType = person.CertType, bankCardNo = person.BankCardNo,
            realNameMobile = person.RealNameStatus == 2 ? person.Mobile : null, psnSmFlowId = person.AuthFlowId
        });
    }
});

app.MapGet("/v3/persons/identity-info", (string? psnId, string? psnAccount, string? psnIDCardNum) =>
{
    lock (store.Gate)
    {
        var (person, error) = NamedParty(psnAccount, psnId, false);
        if (person == null && error == null && !string.IsNullOrEmpty(psnIDCardNum))
            (person, error) = ByCertNo(psnIDCardNum, false);
        if (person == null)
            return Refuse(error == null ? 400 : 404, error ?? "psnId, psnAccount or psnIDCardNum is needed");
        return Ok(new
        {
            realnameStatus = person.RealNameStatus, authorizeUserInfo = person.Scopes.Contains("get_psn_identity_info"), psnId = person.Id
        });
    }
});

app.MapGet("/v3/organizations/identity-info", (string? orgId, string? orgName, string? orgIDCardNum) =>
{
    lock (store.Gate)
    {
        var (org, error) = NamedParty(null, orgId, true, orgName);
        if (org == null && error == null && !string.IsNullOrEmpty(orgIDCardNum))
            (org, error) = ByCertNo(orgIDCardNum, true);
        if (org == null)
            return Refuse(error == null ? 400 : 404, error ?? "orgId, orgName or orgIDCardNum is needed");
        return Ok(new
        {
            realNameStatus = org.RealNameStatus, authorizeUserInfo = org.Scopes.Contains("get_org_identity_info"),
            orgId = org.Id, orgName = org.Name,
            orgInfo = org.RealNameStatus != 2 ? null : new
            {
                orgIDCardNum = org.CertNo, orgIDCardType = org.CertType, legalRepName = org.LegalRepName,
                legalRepIDCardNum = org.LegalRepCertNo, legalRepIDCardType = org.LegalRepCertType
            }
        });
    }
});

app.MapPost("/v3/psn-auth-url", (HttpContext c) => AuthLink(c, "psnAuthConfig", "psnInfo", false));
app.MapPost("/v3/org-auth-url", (HttpContext c) => AuthLink(c, "orgAuthConfig", "orgInfo", true));

// The stand-in for e-Sign's auth page: opening it real-names the person or organisation with the details given
// when the link was asked for, and authorises the scopes asked.
app.MapGet("/auth/{authFlowId}", (string authFlowId) =>
{
    lock (store.Gate)
    {
        if (!store.AuthFlows.TryGetValue(authFlowId, out var auth))
            return Page(404, "没有这个认证流程 (no such auth flow)");
        var party = auth.Party;
        var info = auth.Info;
        party.RealNameStatus = 2;
        party.AuthFlowId = auth.Id;
        party.Scopes = party.Scopes.Union(auth.Scopes).ToList();
        if (party.IsOrg)
        {
            party.CertNo = Str(info?["orgIDCardNum"]);
            party.CertType = Str(info?["orgIDCardType"]);
            party.LegalRepName = Str(info?["legalRepName"]);
            party.LegalRepCertNo = Str(info?["legalRepIDCardNum"]);
            party.LegalRepCertType = Str(info?["legalRepIDCardType"]);
        }
        else
        {
            party.Name = Str(info?["psnName"]);
            party.CertNo = Str(info?["psnIDCardNum"]);
            party.CertType = Str(info?["psnIDCardType"]) ?? (party.CertNo == null ? null : "CRED_PSN_CH_IDCARD");
            party.Mobile = Str(info?["psnMobile"]) ?? party.AccountMobile;
            party.BankCardNo = Str(info?["bankCardNum"]);
        }
        return Page(200, $"认证完成 (authorised): {party.Name ?? party.Account}");
    }
});

app.Run();

// ---- Helpers ----
IResult UploadAddress(HttpContext c, string urlName)
{
    var body = Body(c);
    var fileName = Str(body["fileName"]);
    var size = Long(body["fileSize"]);
    var contentMd5 = Str(body["contentMd5"]);
    if (string.IsNullOrEmpty(fileName))
        return Refuse(400, "fileName is needed");
    if (size < 1 || size > MaxFileSize)
        return Refuse(400, $"fileSize must be from 1 to {MaxFileSize} bytes");
    if (string.IsNullOrEmpty(contentMd5))
        return Refuse(400, "contentMd5 is needed");
    var file = new FileRec { Name = fileName, Size = size, ContentMd5 = contentMd5 };
    lock (store.Gate)
        store.Files[file.Id] = file;
    return Ok(new Dictionary<string, string> { ["fileId"] = file.Id, [urlName] = $"{Base(c)}/upload/{file.Id}" });
}

IResult WithFlow(string flowId, Func<Flow, IResult> action)
{
    lock (store.Gate)
        return store.Flows.TryGetValue(flowId, out var flow) ? action(flow) : Refuse(404, "flow not found");
}

void StartFlow(Flow flow)
{
    flow.Status = 1;
    flow.Start = DateTimeOffset.Now;
}

void Finish(Flow flow)
{
    flow.Status = 2;
    flow.End = DateTimeOffset.Now;
}

// A sign field on one of the flow's documents; an empty fileId means the flow's only document.
(Field?, string?) NewField(Flow flow, JsonNode? node)
{
    var fileId = Str(node?["fileId"]);
    var file = string.IsNullOrEmpty(fileId)
        ? (flow.Docs.Count == 1 ? flow.Docs[0] : null)
        : flow.Docs.FirstOrDefault(d => d.Id == fileId);
    if (file == null)
        return (null, $"sign field file '{fileId}' is not a document of this flow");
    var position = node?["posBean"];
    var page = int.TryParse(Str(position?["posPage"]), out var number) ? number : 1;
    if (page < 1 || page > (file.Pages ?? 1))
        return (null, $"page {page} is beyond the document's {file.Pages ?? 1} pages");
    return (new Field
    {
        FileId = file.Id, Page = page, X = Float(position?["posX"]), Y = Float(position?["posY"]),
        SignType = node?["signType"] == null ? 1 : Int(node["signType"]), Width = Int(node?["width"])
    }, null);
}

IResult SignLink(HttpContext c, Flow flow, string? account, string? id)
{
    if (flow.Status != 1)
        return Refuse(409, "the flow is not being signed");
    var signer = flow.Signers.FirstOrDefault(s =>
        (!string.IsNullOrEmpty(account) && s.Party.Account == account) || (!string.IsNullOrEmpty(id) && s.Party.Id == id));
    if (signer == null)
        return Refuse(404, "not a signer of this flow");
    var url = $"{Base(c)}/sign/{flow.Id}/{signer.Id}";
    return Ok(new { url, shortUrl = url });
}

// The party that a call names: a person by account, an organisation by name (both created when first named),
// or either by id (refused when unknown). Neither gives (null, null).
(Party?, string?) NamedParty(JsonNode? account, JsonNode? id, bool isOrg, JsonNode? name = null)
{
    var key = Str(id);
    if (!string.IsNullOrEmpty(key))
        return store.ById(key, isOrg) is { } found ? (found, null) : (null, $"{(isOrg ? "organisation" : "person")} {key} not found");
    var text = Str(isOrg ? name : account);
    if (string.IsNullOrEmpty(text))
        return (null, null);
    return (isOrg ? store.Org(text) : store.Person(text), null);
}

(Party?, string?) ByCertNo(string certNo, bool isOrg) =>
    store.Parties.FirstOrDefault(p => p.IsOrg == isOrg && p.CertNo == certNo) is { } found
        ? (found, null)
        : (null, $"no one with certificate number {certNo}");

IResult AuthLink(HttpContext c, string configName, string infoName, bool isOrg)
{
    var body = Body(c);
    var config = body[configName];
    lock (store.Gate)
    {
        var (party, error) = isOrg
            ? NamedParty(null, config?["orgId"], true, config?["orgName"])
            : NamedParty(config?["psnAccount"], config?["psnId"], false);
        if (party == null)
            return Refuse(error == null ? 400 : 404, error ?? $"{configName} names nobody");
        var auth = new AuthFlow
        {
            Party = party, Info = config?[infoName]?.DeepClone() as JsonObject,
            Scopes = Items(body["authorizeConfig"]?["authorizedScopes"]).Select(Str).OfType<string>().ToList()
        };
        store.AuthFlows[auth.Id] = auth;
        var url = $"{Base(c)}/auth/{auth.Id}";
        return Ok(new { authUrl = url, authShortUrl = url, authFlowId = auth.Id });
    }
}

static IResult Ok(object? data = null) => Results.Json(new Answer(0, "成功", data));
static IResult Refuse(int code, string message) => Results.Json(new Answer(code, message, null));
static IResult Page(int status, string text) =>
    Results.Content($"<!DOCTYPE html><html><body><p>{System.Net.WebUtility.HtmlEncode(text)}</p></body></html>",
        "text/html; charset=utf-8", Encoding.UTF8, status);
static string Base(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}";
static bool IsPdf(byte[] bytes) => bytes.Length > 4 && Encoding.ASCII.GetString(bytes, 0, 4) == "%PDF";
static JsonObject Body(HttpContext c) =>
    c.Items["body"] is string { Length: > 0 } text ? JsonNode.Parse(text) as JsonObject ?? new JsonObject() : new JsonObject();
static IEnumerable<JsonNode?> Items(JsonNode? node) => node as JsonArray ?? new JsonArray();
static string? Str(JsonNode? node) => node is JsonValue ? node.ToString() : null;
static long Long(JsonNode? node) => long.TryParse(Str(node), out var value) ? value : 0;
static int Int(JsonNode? node) => (int)Long(node);
static float Float(JsonNode? node) => float.TryParse(Str(node), System.Globalization.CultureInfo.InvariantCulture, out var value) ? value : 0;
static bool Flag(JsonNode? node) => Str(node) is "true" or "True";

record Answer(int code, string message, object? data);
