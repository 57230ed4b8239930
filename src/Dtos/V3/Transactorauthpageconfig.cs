/*
 * Plain settings holder for the personal authentication code page, with one default-mode string
 * and two string lists; nothing here validates them, so any mode or field name is kept as given.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Saas.ESign.Dtos.V3;

/// <summary>
/// Unlike the other two properties, psnEditableFields carries no DefaultValue attribute.
/// </summary>
public class Transactorauthpageconfig
{
    /// <summary>
    /// 个人认证码界面默认选中认证方式。缺失即采用系统默认值PASSWORD
    /// </summary>
    [DefaultValue("")]
    public virtual string psnDefaultAuthMode { get; set; }

    /// <summary>
    /// 个人认证码界面认证方式列表。缺失即采用系统默认值PASSWORD|IDENTITY|ALIPAY
    /// </summary>
    [DefaultValue(null)]
    public virtual List<string> psnAvailableAuthModes { get; set; }

    /// <summary>
    /// 个人认证码界面用户可编认证字段列表。缺失即采用系统默认值NAME|CARDTYPE|CARDNO
    /// </summary>
    public virtual List<string> psnEditableFields { get; set; }
}
