/*
 * Builds a GET that searches one document for keywords and returns where they appear. The fileId
 * goes into the path, and ConvertQuery packs the keyword list into a single "keywords" query
 * value. The response is a list with one entry per keyword, each holding page indexes and x/y
 * coordinates.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Saas.ESign.Dtos.V1.Documents
{
    public class FileSearchWordsPosition : EsignRequest<FileSearchWordsPositionData>
    {
        public override ESignRequestType HttpType => ESignRequestType.GET;

        /// <summary>
        /// The path is formatted each time Url is read, so fileId must be set before the URL is
        /// taken; with fileId null the path becomes "/v1/documents//searchWordsPosition".
        /// </summary>
        public override string Url => $"/v1/documents/{this.fileId}/searchWordsPosition";
        /// <summary>
        /// 文档Id
        /// </summary>
        public virtual string fileId { get; set; }
    }

    public class FileSearchWordsPositionData: ESignRequestData
    {

        /// <summary>
        /// Starting with an empty list lets ConvertQuery iterate a freshly built object without a
        /// null check; assigning null to keywords later removes that protection.
        /// </summary>
        public FileSearchWordsPositionData() {
            keywords = new List<string>(); 
        }

        /// <summary>
        /// Trims each keyword, appends a comma after each, then drops the final comma. For example,
        /// [" 甲方 ", "乙方"] becomes "甲方,乙方", and a blank item still leaves an empty slot: ["a", " "]
        /// gives "a,". With no keywords the "keywords" entry is still added, with an empty string
        /// as its value.
        /// </summary>
        public override IReadOnlyDictionary<string, string> ConvertQuery()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            StringBuilder s = new StringBuilder();
            foreach (string one in keywords) {
                
                s.Append(one.Trim());
                s.Append(",");
            }
            // The guard keeps Remove from being called on an empty builder, where index -1 would
            // throw.
            if (s.Length > 0)
                s.Remove(s.Length - 1, 1);
            dict.Add("keywords", s.ToString());
            return dict;
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public virtual List<string> keywords { get; set; }
    }


    public class FileSearchWordsPositionRespones : ESignRespones<List<FileSearchWordsPositionResponesData>>
    {

    }

    public class FileSearchWordsPositionResponesData {
        /// <summary>
        /// 文件唯一标识
        /// </summary>
        public virtual string fileId { get; set; }
        /// <summary>
        /// 待查询关键词
        /// </summary>
        public virtual string keyword { get; set; }
        
        /// <summary>
        /// 关键词所在位置信息
        /// </summary>
        public virtual List<FileSearchWordsPositionPosition> positionList { get; set; }
    }
    public class FileSearchWordsPositionPosition
    {

        /// <summary>
        /// 分页索引
        /// </summary>
        public virtual int pageIndex { get; set; }
        /// <summary>
        /// 坐标信息
        /// </summary>
        public List<FileSearchWordsPositionCoordinate> coordinateList { get; set; }
    }


    /// <summary>
    /// JsonProperty maps the JSON name "posx" onto the differently named stposx property; posy uses
    /// its own name.
    /// </summary>
    public class FileSearchWordsPositionCoordinate
    {
        /// <summary>
        /// 横坐标
        /// </summary>
        [JsonProperty(PropertyName = "posx")]
        public virtual float stposx { get; set; }
        /// <summary>
        /// 纵坐标
        /// </summary>
        public virtual float posy { get; set; }
    }
}
