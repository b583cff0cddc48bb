/*
 * Fixed English texts shown when a data type is duplicated or none is chosen.
 */
namespace YellowUI.Properties
{
    // Messages of the data-type dialogs.
    internal static class MultiLanguage
    {
        internal static string MsgDupUsefulIdentity => "This data type already exists.";
        internal static string PleaseChooseDataType => "Please choose a data type";
    }
}
