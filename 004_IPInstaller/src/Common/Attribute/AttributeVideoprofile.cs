/*
 * Holds video profile capability data. It keeps nullable min/max bounds for profile number,
 * multicast port and TTL, frame rate, compression, bitrate and ATC limit, along with string lists
 * of allowed options, multicast address strings, and a per-key map of codec settings. The nested
 * Property class holds the codec-level options for one map entry, such as GOV length and dynamic
 * FPS ranges. Every member is a pass-through property over its field, with no validation or
 * conversion, so producers and readers share the same list and dictionary instances.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common.Attribute
{
    class AttributeVideoprofile : BaseAttribute
    {
        #region Member field
        /// <summary>
        /// List fields start as empty lists, so reading any of them yields an empty collection
        /// rather than null until a setter replaces it. Setters store the given reference without
        /// copying it.
        /// </summary>
        List<string> rtpMulticastEnable = new List<string>();
        List<string> rtpMulticastType = new List<string>();
        /// <summary>
        /// Min/max pairs are nullable and independent. Null means the bound was not assigned, and
        /// setting one never touches or checks the other, so a range such as min 10, max 5 is
        /// stored as given.
        /// </summary>
        private int? minProfile;
        private int? maxProfile;
        /// <summary>
        /// Only a maximum is kept for the name length; there is no matching minimum member.
        /// </summary>
        private int? maxNameLength;
        /// <summary>
        /// Multicast addresses are kept as raw strings with no parsing. They start null rather than
        /// empty, unlike the list members.
        /// </summary>
        private string rtpMulticastAddress;
        private string rtpMulticastAddressIPv6;
        private int? minRTPMulticastPort;
        private int? maxRTPMulticastPort;
        private int? minRTPMulticastTTL;
        private int? maxRTPMulticastTTL;
        List<string> encodingType = new List<string>();
        List<string> resolution = new List<string>();
        private int? minFrameRate;
        private int? maxFrameRate;
        private int? minCompressionLevel;
        private int? maxCompressionLevel;
        private int? minBitrate;
        private int? maxBitrate;
        
        /// <summary>
        /// Maps a string key to one Property that holds codec-level options. With the standard
        /// Dictionary, Add on an existing key throws while the indexer replaces the entry, and the
        /// indexer throws on a missing key unless TryGetValue is used.
        /// </summary>
        Dictionary<string, Property> codecProperty = new Dictionary<string, Property>();

        /// <summary>
        /// These members are lists of strings, not flags, so callers read their entries rather than
        /// testing a true or false value. Each one starts empty.
        /// </summary>
        List<string> isFixedFrameRateProfile = new List<string>();
        List<string> isDigitalPTZProfile = new List<string>();
        List<string> isVoIPProfile = new List<string>();
        List<string> isAudioInputEnable = new List<string>();
        List<string> viewModeType = new List<string>();

        /// <summary>
        /// The ATC options are string lists, and the ATC limit is a nullable min/max pair stored
        /// like the other ranges.
        /// </summary>
        List<string> aTCTrigger = new List<string>();
        List<string> aTCEventType = new List<string>();
        List<string> aTCMode = new List<string>();
        List<string> aTCSensitivity = new List<string>();
        private int? minATCLimit;
        private int? maxATCLimit;
        #endregion
        #region Property

        public int? MinProfile
        {
            get { return minProfile; }
            set { minProfile = value; }
        }
        public int? MaxProfile
        {
            get { return maxProfile; }
            set { maxProfile = value; }
        }
        public int? MaxNameLength
        {
            get { return maxNameLength; }
            set { maxNameLength = value; }
        }
        public List<string> RtpMulticastEnable
        {
            get { return rtpMulticastEnable; }
            set { rtpMulticastEnable = value; }
        }
        public List<string> RtpMulticastType
        {
            get { return rtpMulticastType; }
            set { rtpMulticastType = value; }
        }
        public string RtpMulticastAddress
        {
            get { return rtpMulticastAddress; }
            set { rtpMulticastAddress = value; }
        }

        public string RtpMulticastAddressIPv6
        {
            get { return rtpMulticastAddressIPv6; }
            set { rtpMulticastAddressIPv6 = value; }
        }

        /// <summary>
        /// RTP multicast port and TTL bounds are separate nullable pairs. A value outside them is
        /// not rejected here, because the setters only store what they are given.
        /// </summary>
        public int? MinRTPMulticastPort
        {
            get { return minRTPMulticastPort; }
            set { minRTPMulticastPort = value; }
        }
        public int? MaxRTPMulticastPort
        {
            get { return maxRTPMulticastPort; }
            set { maxRTPMulticastPort = value; }
        }
        public int? MinRTPMulticastTTL
        {
            get { return minRTPMulticastTTL; }
            set { minRTPMulticastTTL = value; }
        }
        public int? MaxRTPMulticastTTL
        {
            get { return maxRTPMulticastTTL; }
            set { maxRTPMulticastTTL = value; }
        }
        public List<string> EncodingType
        {
            get { return encodingType; }
            set { encodingType = value; }
        }
        public List<string> Resolution
        {
            get { return resolution; }
            set { resolution = value; }
        }

        /// <summary>
        /// Frame rate, compression level and bitrate each follow the same nullable min/max pattern.
        /// A maintainer adding a new range should add both fields and both pass-through properties.
        /// </summary>
        public int? MinFrameRate
        {
            get { return minFrameRate; }
            set { minFrameRate = value; }
        }
        public int? MaxFrameRate
        {
            get { return maxFrameRate; }
            set { maxFrameRate = value; }
        }
        public int? MinCompressionLevel
        {
            get { return minCompressionLevel; }
            set { minCompressionLevel = value; }
        }
        public int? MaxCompressionLevel
        {
            get { return maxCompressionLevel; }
            set { maxCompressionLevel = value; }
        }
        public int? MinBitrate
        {
            get { return minBitrate; }
            set { minBitrate = value; }
        }
        public int? MaxBitrate
        {
            get { return maxBitrate; }
            set { maxBitrate = value; }
        }

        /// <summary>
        /// The getter hands out the live dictionary, so entries added through it are seen by every
        /// other reader of this object.
        /// </summary>
        public Dictionary<string, Property> CodecProperty
        {
            get { return codecProperty; }
            set { codecProperty = value; }
        }

        public List<string> IsFixedFrameRateProfile
        {
            get { return isFixedFrameRateProfile; }
            set { isFixedFrameRateProfile = value; }
        }

        public List<string> IsDigitalPTZProfile
        {
            get { return isDigitalPTZProfile; }
            set { isDigitalPTZProfile = value; }
        }
        public List<string> IsVoIPProfile
        {
            get { return isVoIPProfile; }
            set { isVoIPProfile = value; }
        }
        public List<string> IsAudioInputEnable
        {
            get { return isAudioInputEnable; }
            set { isAudioInputEnable = value; }
        }
        public List<string> ViewModeType
        {
            get { return viewModeType; }
            set { viewModeType = value; }
        }

        public List<string> ATCTrigger
        {
            get { return aTCTrigger; }
            set { aTCTrigger = value; }
        }
        public List<string> ATCEventType
        {
            get { return aTCEventType; }
            set { aTCEventType = value; }
        }
        public List<string> ATCMode
        {
            get { return aTCMode; }
            set { aTCMode = value; }
        }
        public List<string> ATCSensitivity
        {
            get { return aTCSensitivity; }
            set { aTCSensitivity = value; }
        }
        public int? MinATCLimit
        {
            get { return minATCLimit; }
            set { minATCLimit = value; }
        }
        public int? MaxATCLimit
        {
            get { return maxATCLimit; }
            set { maxATCLimit = value; }
        }
        #endregion

        /// <summary>
        /// Codec-level settings for one CodecProperty entry. A new instance starts with empty lists
        /// and null bounds, so a caller that adds it to the map before filling it stores an entry
        /// with no options.
        /// </summary>
        public class Property
        {
            List<string> priorityType = new List<string>();
            List<string> bitrateControlType = new List<string>();

            /// <summary>
            /// GOV length bounds are nullable and independent, with null meaning no bound was
            /// given.
            /// </summary>
            private int? minGOVLength;
            private int? maxGOVLength;

            List<string> profile = new List<string>();
            List<string> entropyCoding = new List<string>();
            List<string> smartCodecEnable = new List<string>();
            List<string> dynamicFPSEnable = new List<string>();
            /// <summary>
            /// Dynamic FPS and dynamic GOV each pair a string list of enable options with a
            /// nullable range. The list and the range are stored separately, and nothing ties one
            /// to the other.
            /// </summary>
            private int? minMinDynamicFPS;
            private int? maxMinDynamicFPS;
            List<string> dynamicGOVEnable = new List<string>();
            private int? minDynamicGOVLength;
            private int? maxDynamicGOVLength;
            


            public List<string> PriorityType
            {
                get { return priorityType; }
                set { priorityType = value; }
            }
            public List<string> BitrateControlType
            {
                get { return bitrateControlType; }
                set { bitrateControlType = value; }
            }
            public int? MinGOVLength
            {
                get { return minGOVLength; }
                set { minGOVLength = value; }
            }
            public int? MaxGOVLength
            {
                get { return maxGOVLength; }
                set { maxGOVLength = value; }
            }


            public List<string> Profile
            {
                get { return profile; }
                set { profile = value; }
            }
            public List<string> EntropyCoding
            {
                get { return entropyCoding; }
                set { entropyCoding = value; }
            }
            public List<string> SmartCodecEnable
            {
                get { return smartCodecEnable; }
                set { smartCodecEnable = value; }
            }
            public List<string> DynamicFPSEnable
            {
                get { return dynamicFPSEnable; }
                set { dynamicFPSEnable = value; }
            }
            public int? MinMinDynamicFPS
            {
                get { return minMinDynamicFPS; }
                set { minMinDynamicFPS = value; }
            }
            public int? MaxMinDynamicFPS
            {
                get { return maxMinDynamicFPS; }
                set { maxMinDynamicFPS = value; }
            }
            public List<string> DynamicGOVEnable
            {
                get { return dynamicGOVEnable; }
                set { dynamicGOVEnable = value; }
            }
            public int? MinDynamicGOVLength
            {
                get { return minDynamicGOVLength; }
                set { minDynamicGOVLength = value; }
            }
            public int? MaxDynamicGOVLength
            {
                get { return maxDynamicGOVLength; }
                set { maxDynamicGOVLength = value; }
            }

            
        }
    }
}
