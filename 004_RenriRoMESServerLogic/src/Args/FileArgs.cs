/*
 * Extends ArgsBase with string fields for one file entry: ID, system, name, folder, last update,
 * description, creator, isMain and status.
 */
namespace RenriRo.MES.Server.Logic.Args
{
    public class FileArgs : RenriRo.MES.Server.Pub.Args.ArgsBase
    {
        //文件控制列表
        public string FileID;
        public string SystemName;
        public string FileName;
        public string Dir;
        public string LastUpdate;
        public string Description;
        public string CreateUser;
        public string isMain;
        public string Status;

    }
}
