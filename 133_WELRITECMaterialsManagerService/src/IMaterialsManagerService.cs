/*
 * Declares the template-library operations a caller can use. These cover listing templates,
 * confirming an uploaded package, changing a template's state, requesting deletion, reading the
 * approval-flow switch, loading approvers and refreshing a token. Most calls take the caller's
 * access token and report failure through an errorMessage parameter. The list calls also hand back
 * a total count as a string.
 */
using System.Collections.Generic;

namespace WELRITEC.MaterialsManagerService
{
    public interface IMaterialsManagerService
    {
        List<TemplateInfo> GetTemplateListByTypeOrName(string userName, string accessToken, string password, getTemplateLibraryListDto _getTemplateLibraryListDto, out string totalCount, ref string errorMessage);

        bool ConfirmTmplateLibraryResultComplete(string userName, string accessToken, string password, string templateId, string sourceFileName, string fileRelationId, processToolInitDto processToolInfo, out string errorMessage);

        bool ModifyTemplateStateById(string userName, string accessToken, string password, modifyTemplateStateByIdDto _modifyTemplateStateByIdDto, out string errorMessage);

        bool SubmitTemplateFileDeleteApply(string userName, string accessToken, string password, string templateId, out string errorMessage);

        bool GetSystemConfigValueByConfigTypeForTemplateLib(string accessToken, ref string errorMessage);

        List<ApproverInfo> GetToolTemplateLibraryByUserIdForTemplateLib(string accessToken, out string totalCount, out string processDefinitionKey, ref string errorMessage);

        bool RefreshAccessToken(string accessToken, out string lInfo);
    }
}
