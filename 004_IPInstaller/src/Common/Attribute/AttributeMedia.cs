/*
 * Gathers the video and audio settings into one container, AttributeMedia, whose members are each
 * created along with it, so a fresh instance can be walked without null checks. Two of its member
 * types are defined here: capture frame rate and size options, and a three-state profile-use
 * policy.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IP_Installer.Common.Attribute
{
    /// <summary>
    /// 영상 설정 
    /// </summary>
    class AttributeMedia
    {
        /// <summary>
        /// 영상 소스 설정값 전달 Attribute
        /// </summary>
        public AttributeVideosource Videosource
        {
            get { return videosource; }
            set { videosource = value; }
        }
        /// <summary>
        /// 영상 프로파일 정책 전달 Attribute
        /// </summary>
        public AttributeVideoprofilepolicy Videoprofilepolicy
        {
            get { return videoprofilepolicy; }
            set { videoprofilepolicy = value; }
        }

        /// <summary>
        /// 영상  프로파일 전달 Attribute
        /// </summary>
        public AttributeVideoprofile Videoprofile
        {
            get { return this.videoprofile; }
            set { this.videoprofile = value; }
        }

        /// <summary>
        /// 영상 코덱 설정 전달 Attribute
        /// </summary>
        public AttributeVideocodecinfo Videocodecinfo
        {
            get { return videocodecinfo; }
            set { videocodecinfo = value; }
        }

        /// <summary>
        /// 영상 출력 설정 전달 Attribute
        /// </summary>
        public AttributeVideooutput Videooutput
        {
            get { return videooutput; }
            set { videooutput = value; }
        }

        /// <summary>
        /// 오디고 입력 설정 전달 Attribute
        /// </summary>
        public AttributeAudioInput AudioInput
        {
            get { return audioInput; }
            set { audioInput = value; }
        }

        /// <summary>
        /// 오디오 출력 설정 전달 Attribute
        /// </summary>
        public AttributeAudioOutput AudioOutput
        {
            get { return audioOutput; }
            set { audioOutput = value; }
        }

        /// <summary>
        /// 와이즈 스트림 설정 전달 Attribute
        /// </summary>
        public AttributeWiseStream WiseStream { get; set; } = new AttributeWiseStream();

        /// <summary>
        /// Each backing field gets its own new instance, so two AttributeMedia objects share a
        /// child only when a setter assigns the same object to both; the WiseStream auto-property
        /// is initialized the same way.
        /// </summary>
        private AttributeVideosource videosource = new AttributeVideosource();
        private AttributeVideoprofilepolicy videoprofilepolicy = new AttributeVideoprofilepolicy();
        private AttributeVideoprofile videoprofile = new AttributeVideoprofile();
        private AttributeVideocodecinfo videocodecinfo = new AttributeVideocodecinfo();
        private AttributeVideooutput videooutput = new AttributeVideooutput();
        private AttributeAudioInput audioInput = new AttributeAudioInput();
        private AttributeAudioOutput audioOutput = new AttributeAudioOutput();
    }
    class AttributeVideosource : BaseAttribute
    {
        public List<string> SensorCaptureFrameRate
        {
            get { return sensorCaptureFrameRate; }
            set { sensorCaptureFrameRate = value; }
        }

        public List<string> SensorCaptureSize
        {
            get { return sensorCaptureSize; }
            set { sensorCaptureSize = value; }
        }

        #region 

        /// <summary>
        /// Both lists start empty; the setters replace them with the caller's list rather than
        /// copying its entries.
        /// </summary>
        private List<string> sensorCaptureFrameRate  = new List<string>();
        /// <summary>
        /// The flat size list is separate from SensorCaptureSizeByChannel, so filling one does not
        /// fill the other. Reading a key that was never added through the dictionary indexer throws
        /// KeyNotFoundException. For example, asking for key 2 in a map holding only 0 and 1
        /// throws, so TryGetValue is the way to probe.
        /// </summary>
        private List<string> sensorCaptureSize  = new List<string>();

        #endregion

        /// <summary>
        /// 브랜드에 따라 센서캡처사이즈가 많으신 경우, 채널별로 따로 가지고 있음.
        /// </summary>
        public Dictionary<int, List<string>> SensorCaptureSizeByChannel { get; set; } = new Dictionary<int, List<string>>();
    }

    /// <summary>
    /// Each flag is a bool? with three states: null when never set, and true or false once set, so
    /// a reader can tell an unset policy from one that is switched off.
    /// </summary>
    class AttributeVideoprofilepolicy : BaseAttribute
    {
        public bool? DefaultProfileUse
        {
            get { return defaultProfileUse; }
            set { defaultProfileUse = value; }
        }

        public bool? EventProfileUse
        {
            get { return eventProfileUse; }
            set { eventProfileUse = value; }
        }

        public bool? RecordProfileUse
        {
            get { return recordProfileUse; }
            set { recordProfileUse = value; }
        }

        #region
        /// <summary>
        /// All three start null, not false.
        /// </summary>
        private bool? defaultProfileUse;
        private bool? eventProfileUse;
        private bool? recordProfileUse;
        #endregion
    }


}
