/*
 * Declares a COM interface, matched by its GUID, through which managed code drives a licensing
 * object. The object can be created from a key, load a license file from a source flagged as local
 * or web, report license info, answer a permit check, log service actions and show an unlock form.
 * It also exposes product, localization, message and error-display settings. Every member is
 * InternalCall, so the runtime forwards each call to the underlying COM object.
 */
namespace fenraVio
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// ComImport with this Guid makes the interface a view of an existing COM interface; casting a
	/// COM object that does not expose this GUID throws InvalidCastException.
	/// </summary>
	[ComImport]
	[Guid("A05DA9C6-E43F-4431-9730-299062F1F297")]
	[ComConversionLoss]
	[TypeLibType((short)16)]
	public interface galterenLic___v0
	{
		/// <summary>
		/// Getter and setter share one DispId, the way a COM property get and put share a dispatch
		/// id.
		/// </summary>
		[DispId(1073938470)]
		bool bNoShowErrMes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938470)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1073938470)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809403)]
		void Create([In][MarshalAs(UnmanagedType.BStr)] string ValidKey);
		/// <summary>
		/// The default of false for Web is compiled into each caller, so callers that omit it pass
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809404)]
		void LoadLicenseFile([In][MarshalAs(UnmanagedType.BStr)] string Source, [In] bool Web = false);
		/// <summary>
		/// Marshalling object as Struct returns a VARIANT, so the result arrives as a boxed object
		/// whose runtime type is set by the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809405)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetLicensInfo();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809406)]
		void UpdateServiceLog([In][MarshalAs(UnmanagedType.BStr)] string action);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809407)]
		bool Permit();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809410)]
		void ShowUnlockForm();
		/// <summary>
		/// All three strings are In/Out by ref, so the callee may rewrite them and the caller sees
		/// the new values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809412)]
		void SetEmail(
			[In][Out][MarshalAs(UnmanagedType.BStr)] ref string name,
			[In][Out][MarshalAs(UnmanagedType.BStr)] ref string company,
			[In][Out][MarshalAs(UnmanagedType.BStr)] ref string phone);
		[DispId(1745027119)]
		string ProductName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027119)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1745027118)]
		string ProductId
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027118)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027118)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Declared as plain methods taking ref arguments rather than as property setters, so
		/// callers call set_Localization and set_CharSet directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027117)]
		void set_Localization([In][Out][MarshalAs(UnmanagedType.BStr)] ref string value);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027116)]
		void set_CharSet([In][Out] ref int value);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809416)]
		void SetUpDefLang();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809417)]
		void InitMSG();
		/// <summary>
		/// Write-only, while Messages and DefUI are read-only; all three are VBA.Collection
		/// interfaces.
		/// </summary>
		[DispId(1745027115)]
		VBA.Collection LocalizationEx
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027115)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(1745027114)]
		VBA.Collection Messages
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027114)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(1745027113)]
		VBA.Collection DefUI
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027113)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Write-only, so its current value cannot be read back through this interface.
		/// </summary>
		[DispId(1745027112)]
		bool AutoStartLicForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027112)]
			[param: In]
			set;
		}
		[DispId(1745027111)]
		bool LogSupport
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027111)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027111)]
			[param: In]
			set;
		}
		[DispId(1745027110)]
		bool NoShowErrMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027110)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027110)]
			[param: In]
			set;
		}
		/// <summary>
		/// Read-only.
		/// </summary>
		[DispId(1745027109)]
		bool ActivationsAreFloating
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027109)]
			get;
		}
	}
}
