/*
 * Provides a static mapping from signing-flow status codes to Chinese labels, and the
 * SignerAccount contact shape. SignerAccount is used for the operator and signer accounts in
 * Signers and for the initiator and belonger accounts in SignFlowStatusResponesData.
 */
namespace Saas.ESign.Dtos.V3.Share
{
    public static class EsignHelp
    {
        /// <summary>
        /// 签署流程状态(待签署、完成、撤销、归档、过期)
        /// </summary>
        /// <param name="signFlowStatus"></param>
        /// <returns></returns>
        public static string GetFlowStatus(int signFlowStatus) {
            // 0, 1, 2, 3, 5 and 7 get labels; 4, 6 and every other value return the empty string.
            // For example, GetFlowStatus(2) returns "完成".
            switch (signFlowStatus)
            {
                case 0:
                    return "草稿";
                case 1:
                    return "签署中";
                case 2:
                    return "完成";
                case 3:
                    return "撤销";
                case 4:
                    return "";
                case 5:
                    return "过期";
                case 6:
                    return "";
                case 7:
                    return "拒签";
                default:
                    return "";
                    
            }
            
        }
    }

   
    /// <summary>
    /// Holds only mobile, email and organization name; for a company signer the mobile and email
    /// belong to the person handling the signing.
    /// </summary>
    public class SignerAccount {
       
        /// <summary>
        /// 如果是个人，获取手机号。如果是企业，获取经办人信息中的手机号
        /// </summary>
        public virtual string mobile { get; set; }

        /// <summary>
        /// 如果是个人，获取邮箱号。如果是企业，获取经办人信息中的邮箱号
        /// </summary>
        public virtual string email { get; set; }

        /// <summary>
        /// 企业签署人（参与方）可查询该参数，经办人可查询筷签数据
        /// </summary>
        public virtual string orgName { get; set; }
    }

}
