// Stand-in for the e-Sign open API (see Program.cs): the in-memory state it keeps and the PDF reading it does.
using System.Text.Json.Nodes;
using UglyToad.PdfPig;

namespace ESignServer;

public class FileRec
{
    public string Id = NewId(), Name = "", ContentMd5 = "";
    public long Size;
    public int Status; // 0 not uploaded, 2 uploaded
    public byte[]? Bytes;
    public int? Pages;

    public static string NewId() => Guid.NewGuid().ToString("N");
}

public class Party
{
    public string Id = FileRec.NewId();
    public bool IsOrg;
    public string? Account, Name, CertNo, CertType, Mobile, BankCardNo, AuthFlowId;
    public string? LegalRepName, LegalRepCertNo, LegalRepCertType;
    public int RealNameStatus = 1; // 1 not real-named, 2 real-named
    public List<string> Scopes = new();
    public string? Email => Account != null && Account.Contains('@') ? Account : null;
    public string? AccountMobile => Account != null && !Account.Contains('@') ? Account : null;
}

public class Field
{
    public string Id = FileRec.NewId(), FileId = "";
    public int Page = 1, SignType, Width;
    public float X, Y;
}

public class FlowSigner
{
    public string Id = FileRec.NewId();
    public Party Party = null!;
    public int Status, Order; // 0 waiting, 2 signed
    public string? NoticeTypes;
    public List<Field> Fields = new();
}

public class Flow
{
    public string Id = FileRec.NewId(), Title = "";
    public int Status; // 0 draft, 1 signing, 2 done, 3 revoked
    public bool AutoArchive;
    public string? InitiatorId, RevokeReason;
    public DateTimeOffset? Start, End;
    public List<FileRec> Docs = new();
    public List<FlowSigner> Signers = new();

    public static string StatusText(int status) => status switch
    {
        0 => "草稿", 1 => "签署中", 2 => "完成", 3 => "撤销", _ => ""
    };
}

public class AuthFlow
{
    public string Id = FileRec.NewId();
    public Party Party = null!;
    public JsonObject? Info;
    public List<string> Scopes = new();
}

public class Store
{
    public readonly object Gate = new();
    public readonly Dictionary<string, FileRec> Files = new();
    public readonly Dictionary<string, Flow> Flows = new();
    public readonly List<Party> Parties = new();
    public readonly Dictionary<string, AuthFlow> AuthFlows = new();

    /// <summary>The person with this account (mobile or email), created when first named.</summary>
    public Party Person(string account)
    {
        var person = Parties.FirstOrDefault(p => !p.IsOrg && p.Account == account);
        if (person == null)
            Parties.Add(person = new Party { Account = account });
        return person;
    }

    /// <summary>The organisation with this name, created when first named.</summary>
    public Party Org(string name)
    {
        var org = Parties.FirstOrDefault(p => p.IsOrg && p.Name == name);
        if (org == null)
            Parties.Add(org = new Party { IsOrg = true, Name = name });
        return org;
    }

    public Party? ById(string id, bool isOrg) => Parties.FirstOrDefault(p => p.IsOrg == isOrg && p.Id == id);

    public static int PageCount(byte[] bytes)
    {
        using var document = PdfDocument.Open(bytes);
        return document.NumberOfPages;
    }

    /// <summary>Each page where the keyword stands, with the start of each hit. White space is passed over.</summary>
    public static List<object> FindKeyword(byte[] bytes, string keyword)
    {
        var wanted = string.Concat(keyword.Where(c => !char.IsWhiteSpace(c)));
        var pages = new List<object>();
        using var document = PdfDocument.Open(bytes);
        foreach (var page in document.GetPages())
        {
            var letters = page.Letters.Where(l => !string.IsNullOrWhiteSpace(l.Value)).ToList();
            var text = string.Concat(letters.Select(l => l.Value));
            var hits = new List<object>();
            for (var at = wanted.Length == 0 ? -1 : text.IndexOf(wanted, StringComparison.Ordinal); at >= 0;
                 at = text.IndexOf(wanted, at + wanted.Length, StringComparison.Ordinal))
            {
                // A letter may hold more than one character; find the letter where the hit starts.
                int index = 0, length = 0;
                while (length + letters[index].Value.Length <= at) length += letters[index++].Value.Length;
                hits.Add(new { posx = (float)letters[index].StartBaseLine.X, posy = (float)letters[index].StartBaseLine.Y });
            }
            if (hits.Count > 0)
                pages.Add(new { pageIndex = page.Number, coordinateList = hits });
        }
        return pages;
    }
}
