namespace IP_Installer.Common
{
    /// <summary>
    /// Vesion keeps its spelling as the property name. The flag fields hold version strings, not
    /// booleans.
    /// </summary>
    public class FwInfo
    {
        public string Model { get; set; }

        public string Folder { get; set; }

        public string Series { get; set; }

        public string Extension { get; set; }

        public string FileName { get; set; }

        // 펌웨어 버전 정보
        public string Vesion { get; set; }

        // DDNS 펌웨어 Alert 정보
        public string AutoUpgradeAlert { get; set; }

        // 보안 설정해제용 바이너리 버전
        public string SecurityFlag { get; set; }

        // 공장 초기화 바이너리 버전
        public string FactoryResetFlag { get; set; }
    }
}
