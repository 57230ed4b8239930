/*
 * Holds an organization's certificate number and type, plus its legal representative's name,
 * certificate number and certificate type; every property declares an empty-string [DefaultValue].
 */
using System.ComponentModel;

namespace Saas.ESign.Dtos.Api.V3.Signflows
{
    public class Orgaccountinfo
    {
        ///<summary>
        ///证件号码
        ///</summary>
        [DefaultValue("")]
        public string certNo { get; set; }


        [DefaultValue("")]
        public string certType { get; set; }

        [DefaultValue("")]
        public string legalRepName { get; set; }

        [DefaultValue("")]
        public string legalRepCertNo { get; set; }

        [DefaultValue("")]
        public string legalRepCertType { get; set; }
    }
}
