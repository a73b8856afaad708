/*
 * Button captions of the message boxes (the same captions FrmMessageBox writes).
 */
namespace BRADARA.Common.Class.Language
{
    public static class Message
    {
        public const string ZZ_DIALOG_OK = "确定";
        public const string ZZ_DIALOG_CANCEL = "取消";
        public const string ZZ_DIALOG_RETRY = "重试";
        public const string ZZ_DIALOG_YES = "是";
        public const string ZZ_DIALOG_NO = "否";
        public const string ZZ_DIALOG_ABORT = "中断";
        public const string ZZ_DIALOG_IGNORE = "忽略";
    }
}
