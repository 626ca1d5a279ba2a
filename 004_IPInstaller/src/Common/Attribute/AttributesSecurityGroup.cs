/*
 * Holds a device's security limits and support flags as nullable values. Unlike the other
 * attribute groups, Limit and Support here are single objects rather than int-keyed dictionaries,
 * so one set of values covers the whole group.
 */
using System;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
	/// <summary>
	/// 보안 속성 그룹입니다.
	/// </summary>
	[DefaultProperty("Values")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AttributesSecurityGroup
	{

		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SecurityLimit Limit { get; set; } = new SecurityLimit();

		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public SecuritySupport Support { get; set; } = new SecuritySupport();
		/// <summary>
		/// The certificate counts are stored separately; nothing links MaxCertificates to the
		/// self-signed and CA counts or checks that they add up.
		/// </summary>
		public class SecurityLimit
		{
			int? maxUser;
			public int? MaxUser
			{
				get { return maxUser; }
				set { maxUser = value; }
			}

			int? maxCertificates;
			public int? MaxCertificates
			{
				get { return maxCertificates; }
				set { maxCertificates = value; }
			}

			int? maxSelfSignedCertificates;
			public int? MaxSelfSignedCertificates
			{
				get { return maxSelfSignedCertificates; }
				set { maxSelfSignedCertificates = value; }
			}

			int? maxCACertificates;
			public int? MaxCACertificates
			{
				get { return maxCACertificates; }
				set { maxCACertificates = value; }
			}
		}

		public class SecuritySupport
		{
			/// <summary>
			/// 비밀번호 정책 UI 변경 지원 여부
			/// </summary>
			public bool? NewPasswordPolicy { get; set; }
		}
	}
}
