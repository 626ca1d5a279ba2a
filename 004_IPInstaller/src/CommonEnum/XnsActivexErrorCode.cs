namespace IP_Installer.CommonEnum
{
/// <summary>
    /// ACTIVEX_ERROR_CODE 
    /// </summary>
    public static class XnsActivexErrorCode
    {
        /// <summary>
        /// These are mutable static fields, not constants, so any code can reassign them; compare
        /// by value and do not write to them.
        /// </summary>
        public static int ErrSuccess = 0;  // 조작이 성공한 경우
        public static int ErrUnknown = 1; // 알수 없는 에러가 발생한 경우
        /// <summary>
        /// Codes are grouped by high nibble: 0x1x setup, 0x2x connection, 0x3x login, 0x4x command,
        /// 0x5x file transfer, 0x8x-0x9x media and file objects, 0xBx XML, 0xCx audio, 0xDx mail.
        /// </summary>
        public static int ErrInvalidCfgFile = 0x10; // configuration 파일의 포맷이 잘못되었거나 내용이 이상한 경우
        public static int ErrCfgFileReadError = 0x11; // configuration 파일을 읽을 수 없는 경우
        public static int ErrAlreadyInitialize = 0x12; // 이미 초기화되었음 (InitXns())
        public static int ErrNotInitialize = 0x13; // 초기화되지 않음
        public static int ErrInvalidDeviceHandle = 0x14; // 잘못된 핸들
        public static int ErrAlreadyExistDeviceid = 0x15; // deviceid가 중복이 있음
        public static int ErrNotSupportedDevice = 0x20; // 지원되지 않는 단말
        public static int ErrExceedConnection = 0x21; // 최대 접속수를 초과하여 초기화 할 수 없음
        public static int ErrNotConnect = 0x22; // 연결되지 않음
        public static int ErrMacConflict = 0x23; // MAC 충돌
        public static int ErrInvalidVersion = 0x24; // 잘못된 Version 정보
        public static int ErrInvalidModel = 0x25; // Models 정보가 없음
        public static int ErrAlreadyConnect = 0x26; // 이미 연결되 있으므로 다시 연결할 수 없음
        public static int ErrInvalidUserid = 0x30; // 잘못된 계정
        public static int ErrWrongPassword = 0x31; // 암호가 일치하지 않음
        public static int ErrLogin = 0x32; // 로그인되지 않음
        public static int ErrAdminConflict = 0x33; // 다른 사용자가 관리자로 로그인하여 조작 할 수 없음
        public static int ErrUserFull = 0x34; // 접속자수가 초과되어 로그인 할 수 없음
        /// <summary>
        /// Retryable: the command queue was full, so send it again after waiting.
        /// </summary>
        public static int ErrXnsBusy = 0x40; // SENDCOMMAND 를 대기했다가 이에러가 보일 경우 다시 시도해야함 처리수가 최대값을 초과
        public static int ErrBadNetwork = 0x41; // 단말의 SENDCOMMAND 의 응답이 상시간대기 이상경우
        public static int ErrRequestTimeOut = 0x42; // 단말의 SENDCOMMAND 의 응답이 상시간대기 이상경우
        public static int ErrInvalidParameter = 0x43; // 설정치가 단말기의 범위지정을 초과하는 경우가 있음
        public static int ErrNOPermission = 0x44; // 권한이 없음
        public static int ErrNotSupportedCommand = 0x45; // 단말기가 구현되지 않은 커맨드를 수신
        public static int ErrInvalidFile = 0x50; // 파일의 포맷이 다름
        public static int ErrUploadFail = 0x51; // 파일 리시브에 실패
        public static int ErrImportFail = 0x52; // STG 파일을 단말기에서 적용할 때에 실패
        public static int ErrExportFail = 0x53; // Config, Log, 고장 로그 파일을 작성에 실패
        public static int ErrFileTransferring = 0x54; // Config, Log, 고장 로그의  가져오기/출력동작이 정상적으로 종료되기 이전에 고장로그의 출력 요구
        public static int ErrMediaAlreadyOpend = 0x60; // 라이브 재생 또는 재생이 중복되었음
        public static int ErrPtzConflict = 0x70; // PTZ 조작의 경합
        public static int ErrInvalidObjid = 0x80; // 잘못된 오브젝트 ID
        public static int ErrAlreadyRun = 0x81; // 이미 시작되었으므로 재차 시작할 수 없음
        public static int ErrMediaNotOpened = 0x82; // 재생 되지 않은 오브젝트를 사용하고자 하는 경우
        public static int ErrMediaPaused = 0x83; // 실행 중인 것을 일시정지시키고자 하는 경우
        public static int ErrMediaPlayed = 0x84; // 정지 중인 것을 재시작하고자 하는 경우
        public static int ErrMediaDisconnected = 0x85; // m_state 이후가 다시 시작 불가 상태(GetObjectInfo를 NETWORK 상태 확인)
        public static int ErrFileAlreadyOpend = 0x90; // 이미 오픈된 오브젝트에 재 파일 오픈을 시도 ㅎ하는 경우
        public static int ErrFileNotOpend = 0x91; // 오픈되지 않은 오브젝트에 파일 조작을 하는 경우
        public static int ErrFileOpen = 0x92; // 파일이 없는 경우
        public static int ErrFileSeek = 0x93; // 없는 날짜/시간 지정 등의 잘못된 파일 위치를 지정한 경우
        public static int ErrFileRead = 0x94; // 파일을 읽지 못하는 경우
        public static int ErrFileWrite = 0x95; // 파일을 쓰지 못하는 경우
        public static int ErrInvalidFrame = 0x96; // 잘못된 프레임
        public static int ErrWriteStopped = 0x97; // 기록 동작을 정지하려고 했지만 기록 동작 중이 아님
        public static int ErrWriteLimited = 0x98; // 기록이 이미 대용량 파일의 백업 동작 중임
        public static int ErrWriteEmpty = 0x99; // 기록할게 없는 경우
        public static int ErrDiskFull = 0x9A; // 저장 매체가 가득차 꽉찬 경우
        public static int ErrReadEnd = 0x9B; // 파일의 끝까지 다 읽음
        public static int ErrAlreadyRecorded = 0x9C; // 이미 기록이 끝난 파일을 다시 기록하려는 경우
        public static int ErrBackupDoing = 0x9D; // 백업 중 동작 시도
        public static int ErrInvalidXml = 0xB0; // 잘못된 XML 포맷
        public static int ErrOverlapped = 0xB1; // 일정이 겹칠 경우
        public static int ErrLimited = 0xB2; // 제한된 경우
        public static int ErrBufferFull = 0xC0; // 던지기 위한 버퍼의 비어 있음
        public static int ErrInvalidSequence = 0xC1; // 부적절한 독촉이 있는 경우(PullAudio에서, PushAudio하지 않은 상태에서 PullAudio 시도함)
        public static int ErrTalkAlreadyUse = 0xC2; // 이미 양방향 통화 중
        public static int ErrEmailAlreadyKeyExist = 0xD1; // 설정하려는 대표키가 이미 저장되어있음 (SetOptionMailKey)
        public static int ErrEmailKeyNotExist = 0xD2; // 조회하려는 설정값이 존재하지 않음 (GetOptionMailValue)
        public static int ErrEmailInvalidKey = 0xD3; // 설정하려는 하부키가 존재하지 않음 (SetOptionMailKey("test"))
        public static int ErrEmailSendFail = 0xD4; // 이메일 전송 실패
        public static int ErrEmailInfoLimit = 0xD5; // 대표 key의 수가 최대치 이상을 넘김.
    }
}
