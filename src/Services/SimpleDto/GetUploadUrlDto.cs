/*
 * Request-data type handed to GetUpLoadUrlAsync and passed through unchanged.
 */
using Saas.ESign.Dtos.V1.Files;

namespace Saas.ESign.Services.SimpleDto
{
    public class GetUploadUrlDto : GetUploadUrlData
    {
    }
}
