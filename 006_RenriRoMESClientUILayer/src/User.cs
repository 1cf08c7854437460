/// <summary>
/// 記住的登錄（data.bin）：用戶卡號與受保護的密碼。
/// </summary>
[System.Serializable]
public class User
{
    public string LoginID;
    public string Pwd;
}
