/*
 * Holds five user-scoped startup values: two strings, two flags and a decimal time. They are read
 * and written through the ApplicationSettingsBase indexer under each property's name. Until values
 * are saved, the DefaultSettingValue attributes apply: empty strings, both flags true and 10. One
 * synchronized instance serves as Default, so every caller that saves, resets or reloads works on
 * the same values.
 */
namespace DiagnosisToolLauncher.Properties
{
	using System.Configuration;

	///////////////////////////////////////////////////////////////////////////////

	// The startup settings, kept per user from one start to the next.
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so calls from different threads are serialized, and
		/// Default hands out only this wrapper.
		/// </summary>
		private static readonly Settings s_default = (Settings) ApplicationSettingsBase.Synchronized(new Settings());

		///////////////////////////////////////////////////////////////////////////

		public static Settings Default
		{
			get
			{
				return s_default;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string ExecutablePath
		{
			get
			{
				// The key must match a declared setting name; the base indexer throws
				// SettingsPropertyNotFoundException for an unknown one.
				return (string) this["ExecutablePath"];
			}
			set
			{
				this["ExecutablePath"] = value;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string CommandLineArguments
		{
			get
			{
				return (string) this["CommandLineArguments"];
			}
			set
			{
				this["CommandLineArguments"] = value;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool Exceptions
		{
			get
			{
				return (bool) this["Exceptions"];
			}
			set
			{
				this["Exceptions"] = value;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool MemoryInformation
		{
			get
			{
				return (bool) this["MemoryInformation"];
			}
			set
			{
				this["MemoryInformation"] = value;
			}
		}

		///////////////////////////////////////////////////////////////////////////

		[UserScopedSetting]
		[DefaultSettingValue("10")]
		public decimal DiscardTime
		{
			// The cast unboxes, so the stored value must be a decimal. The default string "10" is
			// converted to that type by the settings machinery.
			get
			{
				return (decimal) this["DiscardTime"];
			}
			set
			{
				this["DiscardTime"] = value;
			}
		}
	}

	///////////////////////////////////////////////////////////////////////////////
}
