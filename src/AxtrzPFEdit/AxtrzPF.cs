/*
 * Hosts the COM control exposed through trzPFEdit._trzPF on a Windows Forms surface by deriving
 * from AxHost. The base class creates the ActiveX object for the class id below and then calls
 * AttachInterfaces, which stores the object's interface in ocx. After that, every property
 * accessor and wrapped method forwards directly to ocx, and each throws
 * InvalidActiveXStateException while ocx is still null. Events travel the other way: CreateSink
 * connects an AxtrzPFEventMulticaster built around this control to the object's __trzPF connection
 * point, and the internal RaiseOn methods pass notifications on to the matching public .NET
 * events. DetachSink releases that connection through the stored cookie.
 */
namespace AxtrzPFEdit
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using System.ComponentModel;
	using trzPFEdit;

	#region AxHost Derived Control for trzPF

	/// <summary>
	/// AxHost reads this class id to decide which ActiveX class to create, so it must stay
	/// identical to the string passed to the base constructor. DefaultEvent makes the designer
	/// generate a Changed handler when the control is double-clicked, and DesignTimeVisible lets it
	/// appear on design surfaces.
	/// </summary>
	[AxHost.ClsidAttribute("{ba563d0c-0b9c-4b90-a933-6f00dde637fb}")]
	[DesignTimeVisible(true)]
	[DefaultEvent("Changed")]
	public class AxtrzPF : AxHost
	{
		/// <summary>
		/// Typed interface to the live ActiveX object. It stays null until AttachInterfaces
		/// succeeds, and that null value is what every guard in this class tests for.
		/// </summary>
		private trzPFEdit._trzPF ocx;

		/// <summary>
		/// Sink object built in CreateSink and handed this control. It must outlive the connection,
		/// which is why it is held in a field rather than as a local.
		/// </summary>
		private AxtrzPFEventMulticaster eventMulticaster;
		/// <summary>
		/// Handle for the event connection made in CreateSink. DetachSink needs it to disconnect,
		/// and it stays null if CreateSink failed before it was assigned.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;

		#region AxHost contructor
		/// <summary>
		/// Passes the same class id as the ClsidAttribute to AxHost. No COM object exists yet at
		/// this point, so ocx is null and any property or method call made right after construction
		/// throws.
		/// </summary>
		public AxtrzPF() : base( "ba563d0c-0b9c-4b90-a933-6f00dde637fb")
		{
		}
		#endregion
    
    
		#region Type library property exposed
		/// <summary>
		/// Carries no DispId, unlike most properties below. Reading and writing both go straight to
		/// the ActiveX object with no caching, so every get returns whatever the control currently
		/// holds.
		/// </summary>
		public virtual string PFLang
		{
			get 
			{
				// This guard repeats in every accessor and method: before the ActiveX object is
				// attached, the call fails with a Windows Forms state exception instead of a
				// NullReferenceException.
				if ( ocx == null )
				{
					// PropertyGet tells the exception which kind of access failed. Setters pass
					// PropertySet and methods pass MethodInvoke, along with the member name.
					throw new AxHost.InvalidActiveXStateException("PFLang",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PFLang;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PFLang",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PFLang = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid and never serialized by the designer. The getter hands
		/// back the control's own VBA.Collection object, so callers see whatever the control holds.
		/// </summary>
		[DispId(1745027110)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual VBA.Collection Directions
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Directions",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The collection comes back exactly as the ActiveX object returns it. A null
				// result is passed through unchanged.
				return ocx.Directions;
			}
		}
	
		/// <summary>
		/// Read-only here. GetTextDirections, further down, reaches the control through a method
		/// member of the interface rather than through this property.
		/// </summary>
		[DispId(1745027109)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string TextDirections
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("TextDirections",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.TextDirections;
			}
		}

		
		/// <summary>
		/// Typed as object because the interface exposes it that way; callers must cast or use late
		/// binding to work with the result.
		/// </summary>
		[DispId(1745027108)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object PFNodes
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PFNodes",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PFNodes;
			}
		}

		/// <summary>
		/// Write-only: no getter exists, so code cannot read the current skin name back through
		/// this wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string SkinName
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SkinName",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.SkinName = value;
			}
		}

		/// <summary>
		/// Write-only, like SkinName. The hidden serialization setting keeps the designer from
		/// emitting an assignment for it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool HideMenu
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HideMenu",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.HideMenu = value;
			}
		}

		/// <summary>
		/// Both accessors forward, so a value written here can be read back only if the control
		/// itself keeps it.
		/// </summary>
		[DispId(1745027105)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool TaskCheck
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("TaskCheck",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.TaskCheck;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("TaskCheck",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.TaskCheck = value;
			}
		}

		[DispId(1745027104)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool TaskExpand
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("TaskExpand",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.TaskExpand;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("TaskExpand",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.TaskExpand = value;
			}
		}

		/// <summary>
		/// Plain string pass-through in both directions. Null and empty values are forwarded
		/// unchanged, and nothing checks them here.
		/// </summary>
		[DispId(1745027101)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string SchemePath
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SchemePath",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SchemePath;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SchemePath",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.SchemePath = value;
			}
		}


		/// <summary>
		/// Read-only state flag. It pairs with the Redo method near the end of the class, which
		/// forwards without consulting this value.
		/// </summary>
		[DispId(1745027098)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CanRedo
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CanRedo",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CanRedo;
			}
		}

		/// <summary>
		/// Read-only counterpart of the Undo method. Neither member checks the other before calling
		/// into the control.
		/// </summary>
		[DispId(1745027097)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CanUndo
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CanUndo",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CanUndo;
			}
		}

		/// <summary>
		/// CanPaste is a property, while CanCopy further down is a method. Both are forwarded as
		/// the interface declares them.
		/// </summary>
		[DispId(1745027096)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CanPaste
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CanPaste",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CanPaste;
			}
		}

		/// <summary>
		/// Returns the control's selection object untyped. Nothing here copies it, so what the
		/// caller receives is whatever the interface returns.
		/// </summary>
		[DispId(1745027095)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object SelNodes
		{
			
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SelNodes",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SelNodes;
			}
		}


		/// <summary>
		/// Untyped like PFNodes and SelNodes. All three are exposed as object and must be handled
		/// through casts or late binding.
		/// </summary>
		[DispId(1745027094)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object Nodes
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Nodes",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Nodes;
			}
		}

		/// <summary>
		/// Read-only short value. Changing the zoom goes through UpdateZoom, ZoomIn or ZoomOut
		/// instead.
		/// </summary>
		[DispId(1745027093)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short Zoom
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Zoom",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Zoom;
			}
		}

		
		/// <summary>
		/// Read-only. SnapToGrid, further down, is a separate method member that also returns a
		/// bool.
		/// </summary>
		[DispId(1745027091)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Snap
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Snap",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Snap;
			}
		}

		/// <summary>
		/// Write-only, with no DispId attribute, like HideMenu and HideToolbar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ModifyScheme
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ModifyScheme",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ModifyScheme = value;
			}
		}

		/// <summary>
		/// Write-only. Reading toolbar visibility uses get_ShowToolbar, which reads a different
		/// interface member, ShowToolbar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool HideToolbar
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HideToolbar",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.HideToolbar = value;
			}
		}

		/// <summary>
		/// Settable file name. FileNameShort is a separate read-only member, and FilenameChanged is
		/// the event raised through RaiseOnFilenameChanged.
		/// </summary>
		[DispId(1745027088)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string FileName
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FileName",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FileName;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FileName",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.FileName = value;
			}
		}

		/// <summary>
		/// The Show… boolean properties from here on share one shape: a getter and a setter, each
		/// guarded, each forwarding one value to the matching interface member.
		/// </summary>
		[DispId(1745027086)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowFileButtons
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowFileButtons",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowFileButtons;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowFileButtons",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowFileButtons = value;
			}
		}

		[DispId(1745027085)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Title
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Title",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Title;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Title",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Title = value;
			}
		}


		
		/// <summary>
		/// String pass-through in both directions. Nothing here validates or trims the value.
		/// </summary>
		[DispId(1745027084)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ID
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ID",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ID;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ID",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ID = value;
			}
		}


		[DispId(1745027083)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowSendPic
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSendPic",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowSendPic;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSendPic",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowSendPic = value;
			}
		}

		[DispId(1745027082)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowCopyPic
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowCopyPic",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowCopyPic;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowCopyPic",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowCopyPic = value;
			}
		}

		[DispId(1745027081)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowNotes
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowNotes",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowNotes;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowNotes",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowNotes = value;
			}
		}

		/// <summary>
		/// Write-only and hidden from the property grid, so it can only be assigned in code.
		/// </summary>
		[DispId(1745027080)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool AutoHelp
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("AutoHelp",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoHelp = value;
			}
		}

		/// <summary>
		/// Read-only string. DirectionsFile, further down, is a separate settable member.
		/// </summary>
		[DispId(1745027079)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string FileDirections
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FileDirections",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FileDirections;
			}
		}

		[DispId(1745027078)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ListAutoNumber
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ListAutoNumber",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ListAutoNumber;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ListAutoNumber",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ListAutoNumber = value;
			}
		}

		/// <summary>
		/// Typed short in both directions. Values are forwarded without any range check.
		/// </summary>
		[DispId(1745027077)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short WindowStatus
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("WindowStatus",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WindowStatus;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("WindowStatus",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.WindowStatus = value;
			}
		}

		/// <summary>
		/// Settable, so callers can reset the flag after saving. The control may also change it on
		/// its own; the Changed event is a separate notification.
		/// </summary>
		[DispId(1745027076)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsChanged
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("IsChanged",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.IsChanged;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("IsChanged",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.IsChanged = value;
			}
		}

		[DispId(1745027075)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoCheckAll
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("AutoCheckAll",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoCheckAll;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("AutoCheckAll",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoCheckAll = value;
			}
		}

		/// <summary>
		/// Settable string. Distinct from FileDirections above, which is read-only.
		/// </summary>
		[DispId(1745027074)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string DirectionsFile
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DirectionsFile",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DirectionsFile;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DirectionsFile",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DirectionsFile = value;
			}
		}

		[DispId(1745027073)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool OnTop
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("OnTop",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.OnTop;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("OnTop",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OnTop = value;
			}
		}

		/// <summary>
		/// String pass-through. The value is neither parsed nor validated before it reaches the
		/// control.
		/// </summary>
		[DispId(1745027072)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string UrlPath
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("UrlPath",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UrlPath;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("UrlPath",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.UrlPath = value;
			}
		}

		/// <summary>
		/// The DispIds from here on climb well above the earlier block. They are fixed by the COM
		/// interface and must match it exactly for dispatch calls to reach the right member.
		/// </summary>
		[DispId(1745027266)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowSaveAsButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSaveAsButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowSaveAsButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSaveAsButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowSaveAsButton = value;
			}
		}

		[DispId(1745027860)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowOnTopButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowOnTopButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowOnTopButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowOnTopButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowOnTopButton = value;
			}
		}

		[DispId(1745028119)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowPreviewButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowPreviewButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowPreviewButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowPreviewButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowPreviewButton = value;
			}
		}

		[DispId(1745028201)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowProgress
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowProgress",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowProgress;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowProgress",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowProgress = value;
			}
		}

		[DispId(1745028359)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowNavigate
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowNavigate",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowNavigate;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowNavigate",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowNavigate = value;
			}
		}

		/// <summary>
		/// Write-only and hidden from the property grid. The whole collection object is handed to
		/// the control in one assignment.
		/// </summary>
		[DispId(1745028361)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual VBA.Collection LocalizationEx
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("LocalizationEx",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.LocalizationEx = value;
			}
		}

		
		/// <summary>
		/// Read-only collection returned as the control holds it. Like Directions, it is hidden
		/// from the property grid.
		/// </summary>
		[DispId(1745028360)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual VBA.Collection Messages
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Messages",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Messages;
			}
		}


		/// <summary>
		/// The only VBA.Collection property here that has both a getter and a setter. Both forward
		/// the reference directly.
		/// </summary>
		[DispId(1745028524)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual VBA.Collection DgrItems
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DgrItems",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DgrItems;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DgrItems",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DgrItems = value;
			}
		}

		/// <summary>
		/// Typed int, unlike the short-typed Zoom and WindowStatus. Forwarded without a range
		/// check.
		/// </summary>
		[DispId(1745028523)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int NodeMaxPicSize
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NodeMaxPicSize",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NodeMaxPicSize;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NodeMaxPicSize",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NodeMaxPicSize = value;
			}
		}

		
		/// <summary>
		/// Read-only string, so the value can't be changed through this wrapper.
		/// </summary>
		[DispId(1745028685)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string HelpUrl
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HelpUrl",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.HelpUrl;
			}
		}

		[DispId(1745028797)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string FileNameShort
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FileNameShort",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FileNameShort;
			}
		}


		/// <summary>
		/// Typed with the interop enum tbAppearance from trzPFEdit, so only that enum's values can
		/// be passed.
		/// </summary>
		[DispId(1745028796)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual tbAppearance ToolBarAppearance
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ToolBarAppearance",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ToolBarAppearance;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ToolBarAppearance",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ToolBarAppearance = value;
			}
		}

		[DispId(1745028795)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SaveTitle
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SaveTitle",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.SaveTitle;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SaveTitle",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.SaveTitle = value;
			}
		}

		[DispId(1745028798)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool HelpStatus
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HelpStatus",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.HelpStatus;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HelpStatus",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.HelpStatus = value;
			}
		}

		/// <summary>
		/// Write-only and hidden from the property grid.
		/// </summary>
		[DispId(1745028799)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual string SubmitButtonText
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("SubmitButtonText",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.SubmitButtonText = value;
			}
		}

		/// <summary>
		/// Boolean pass-through in both directions.
		/// </summary>
		[DispId(1745028958)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool NoSaveReg
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NoSaveReg",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NoSaveReg;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NoSaveReg",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NoSaveReg = value;
			}
		}

		/// <summary>
		/// Boolean pass-through. ShowWizardButton, the next property, is a separate flag.
		/// </summary>
		[DispId(1745028959)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool WizardMode
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("WizardMode",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.WizardMode;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("WizardMode",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.WizardMode = value;
			}
		}

		[DispId(1745028960)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowWizardButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowWizardButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowWizardButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowWizardButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowWizardButton = value;
			}
		}

		[DispId(1745029635)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowIdeaButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowIdeaButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowIdeaButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowIdeaButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowIdeaButton = value;
			}
		}

		/// <summary>
		/// Write-only collection, hidden from the property grid. The LoadIdeas event is a separate
		/// member raised through RaiseOnLoadIdeas.
		/// </summary>
		[DispId(1745029634)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual VBA.Collection Ideas
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Ideas",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Ideas = value;
			}
		}

		[DispId(1745029636)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowSubmitAllbutton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSubmitAllbutton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowSubmitAllbutton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowSubmitAllbutton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowSubmitAllbutton = value;
			}
		}

		/// <summary>
		/// The name is kept exactly as the interface declares it. Both accessors forward.
		/// </summary>
		[DispId(1745029637)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowButtonEx1
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowButtonEx1",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowButtonEx1;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowButtonEx1",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowButtonEx1 = value;
			}
		}

		/// <summary>
		/// Settable string forwarded unchanged.
		/// </summary>
		[DispId(1745029769)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string StartDirection
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("StartDirection",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.StartDirection;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("StartDirection",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.StartDirection = value;
			}
		}

		/// <summary>
		/// Write-only and hidden from the property grid, so its current value can't be read back
		/// here.
		/// </summary>
		[DispId(1745030048)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool InvertDiagram
		{
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("InvertDiagram",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.InvertDiagram = value;
			}
		}

		/// <summary>
		/// ShowContradiction and ShowContrButton, which follows, are separate interface members
		/// with their own DispIds.
		/// </summary>
		[DispId(1745030330)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowContradiction
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowContradiction",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowContradiction;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowContradiction",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowContradiction = value;
			}
		}

		[DispId(1745030329)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowContrButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowContrButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowContrButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowContrButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowContrButton = value;
			}
		}

		/// <summary>
		/// Distinct from get_ButtonZoom, which reads a different interface member.
		/// </summary>
		[DispId(1745030777)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowZoomButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowZoomButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowZoomButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowZoomButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowZoomButton = value;
			}
		}

		[DispId(1745030778)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShowDirectionButton
		{
			get 
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowDirectionButton",AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ShowDirectionButton;
			}
			set  
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("ShowDirectionButton",AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ShowDirectionButton = value;
			}
		}
		#endregion

		#region Type library event exposed
		/// <summary>
		/// Events whose handler types carry an argument class are raised with that class from
		/// trzPFEdit. Each event fires only when the matching internal RaiseOn method runs.
		/// </summary>
		public event __trzPF_CreateFunctionEventHandler CreateFunctionEvent;
		public event __trzPF_EditFunctionEventHandler EditFunction;
		public event __trzPF_CreateLinkEventHandler CreateLink;
		public event __trzPF_EditLinkEventHandler EditLink;
		public event __trzPF_LoadIdeasEventHandler LoadIdeas;
		/// <summary>
		/// These events carry plain EventArgs, so handlers get no data beyond the sender.
		/// </summary>
		public event EventHandler FilenameChanged;
		public event EventHandler Changed;
		public event EventHandler InsertNewLink;
		public event EventHandler LinkBetweenFunctions;
		public event EventHandler StartBuildDiagram;
		public event EventHandler InsertNewFunction;
		public event __trzPF_ClickedButtonEventHandler ClickedButton;
		public event __trzPF_ClickedButtonExEventHandler ClickedButtonEx;
		public event __trzPF_FormulateEventHandler Formulate;
		/// <summary>
		/// This is the last event, matching RaiseOnBeforeFormActivated at the end of the class.
		/// </summary>
		public event EventHandler BeforeFormActivated;
		#endregion

		#region Type library method exposed
		/// <summary>
		/// The string goes by reference, so the control can overwrite the caller's variable.
		/// </summary>
		public virtual void SetPFLang(ref string sLangName)
		{
			if ( ocx == null )
			{
				// Methods report MethodInvoke and their own name when the object is not yet
				// attached.
				throw new AxHost.InvalidActiveXStateException("SetPFLang",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetPFLang(ref sLangName);
		}
	
		/// <summary>
		/// Wraps an accessor that takes an argument. The text goes by reference, and the result
		/// comes back as the string returned.
		/// </summary>
		public virtual string get_FomulateType1(ref string text1)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_FomulateType1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.get_FomulateType1(ref text1);
			return ret;
		}
	
		/// <summary>
		/// Returns the interop struct NODEINFO exactly as the control fills it.
		/// </summary>
		public virtual trzPFEdit.NODEINFO GetMainFunctionInfo_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionInfo_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			trzPFEdit.NODEINFO ret = ocx.GetMainFunctionInfo_1();
			return ret;
		}
	
		public virtual string GetMainFunctionText_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionText_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetMainFunctionText_1();
			return ret;
		}
	
		public virtual short GetMainFunctionIndex_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionIndex_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			short ret = ocx.GetMainFunctionIndex_1();
			return ret;
		}
	
		/// <summary>
		/// Numbered variants such as GetXMLContent1 and SetXMLContent2 are separate interface
		/// members from the unnumbered ones further down. Each is forwarded on its own.
		/// </summary>
		public virtual string GetXMLContent1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetXMLContent1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetXMLContent1();
			return ret;
		}
	
		/// <summary>
		/// Takes the XML by value, while SetXMLContent and SetXMLContent1 take it by reference.
		/// </summary>
		public virtual void SetXMLContent2(string sXml)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetXMLContent2",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetXMLContent2(sXml);
		}
	
		public virtual void ShowCompriseLink(bool value)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ShowCompriseLink",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowCompriseLink(value);
		}
	
		public virtual void ShowNextButton(bool value)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ShowNextButton",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ShowNextButton(value);
		}
	
		/// <summary>
		/// Forwards both arguments unchanged. Nothing here interprets the code or the parameter
		/// string.
		/// </summary>
		public virtual void Patch(int lCode, string param)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Patch",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Patch(lCode,param);
		}
	
		/// <summary>
		/// The string the control returns is passed back unchanged. FileOpenEx and FileOpenEx3 are
		/// separate members.
		/// </summary>
		public virtual string FileOpenEx1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileOpenEx1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.FileOpenEx1();
			return ret;
		}
	
		/// <summary>
		/// Takes a short index and forwards it without a bounds check.
		/// </summary>
		public virtual void SetSelFunction(short value)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetSelFunction",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetSelFunction(value);
		}
	
		public virtual string GetMainFunctionText()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionText",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetMainFunctionText();
			return ret;
		}
	
		public virtual short GetMainFunctionIndex()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionIndex",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			short ret = ocx.GetMainFunctionIndex();
			return ret;
		}
	
		/// <summary>
		/// Reads the interface's FomulateType property but exposes it as a method, not as a
		/// property of this class.
		/// </summary>
		public virtual string get_FomulateType()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_FomulateType",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.FomulateType;
			return ret;
		}
	
		public virtual void SetSelFunctionMode()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetSelFunctionMode",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetSelFunctionMode();
		}
	
		/// <summary>
		/// Both shorts are forwarded in order.
		/// </summary>
		public virtual void SetSelFunctionEx(short value, short ndType)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetSelFunctionEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetSelFunctionEx(value,ndType);
		}
	
		public virtual trzPFEdit.NODEINFO GetMainFunctionInfo()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionInfo",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			trzPFEdit.NODEINFO ret = ocx.GetMainFunctionInfo();
			return ret;
		}
	
		public virtual short GetMainFunctionIndexEx(short ndType)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMainFunctionIndexEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			short ret = ocx.GetMainFunctionIndexEx(ndType);
			return ret;
		}
	
		/// <summary>
		/// Returns the control's bool result, while FileSave, near the end, returns nothing.
		/// </summary>
		public virtual bool FileSave_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileSave_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.FileSave_1();
			return ret;
		}
	
		public virtual bool FileSaveAs_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileSaveAs_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.FileSaveAs_1();
			return ret;
		}
	
		public virtual bool FileNew_1()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileNew_1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.FileNew_1();
			return ret;
		}
	
		/// <summary>
		/// The second argument is typed object, so any value, including Type.Missing, is forwarded
		/// as is.
		/// </summary>
		public virtual string FileOpenEx3(string sfilename, object bOpenFileDialog)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileOpenEx3",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.FileOpenEx3(sfilename,bOpenFileDialog);
			return ret;
		}
	
		/// <summary>
		/// Both coordinates are forwarded as ints in the order left, top.
		/// </summary>
		public virtual void SetFunctionFormLocation(int l, int t)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetFunctionFormLocation",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetFunctionFormLocation(l,t);
		}
	
		public virtual string GetXmlDirections()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetXmlDirections",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetXmlDirections();
			return ret;
		}
	
		public virtual void SetUpDefLang()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetUpDefLang",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetUpDefLang();
		}
	
		public virtual void SaveOptions()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveOptions",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SaveOptions();
		}
	
		public virtual void RefreshAll()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RefreshAll",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.RefreshAll();
		}
	
		public virtual void UpdateDiagram(string item)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("UpdateDiagram",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.UpdateDiagram(item);
		}
	
		public virtual void CreateScheme()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateScheme",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CreateScheme();
		}
	
		/// <summary>
		/// Exposes the interface's CharSet property as a method returning int.
		/// </summary>
		public virtual int get_CharSet()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_CharSet",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int ret = ocx.CharSet;
			return ret;
		}
	
		/// <summary>
		/// Forwards any object, including null, without checks.
		/// </summary>
		public virtual void SetParentObject(object obj)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetParentObject",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetParentObject(obj);
		}

		/// <summary>
		/// The name is kept as the interface declares it; the short argument is forwarded
		/// unchanged.
		/// </summary>
		public virtual void Undocumented(short par)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Undocumented",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Undocumented(par);
		}
	
		public virtual void Cut()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Cut",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Cut();
		}
	
		public virtual string FileOpenEx()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileOpenEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.FileOpenEx();
			return ret;
		}
	
		public virtual bool ChooseFormulateType(string sID, string sText)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ChooseFormulateType",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ChooseFormulateType(sID,sText);
			return ret;
		}
	
		/// <summary>
		/// Overload without the optional argument. Instead of a direct call, it reaches the
		/// interface method through reflection so the argument can be left out.
		/// </summary>
		public virtual void CopyEx()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CopyEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string parameters;
			System.Type type;
			System.Reflection.MethodInfo method;
			// Type.Missing in the argument array makes the COM call treat the optional parameter
			// as omitted, leaving the control to apply its own default.
			object[] paramArray = new object[1] { Type.Missing };
	
			parameters = "CopyEx";
			type = typeof(_trzPF);
			// Looks up the method by name on the _trzPF interface type. Any exception the call
			// itself throws comes back wrapped in TargetInvocationException, unlike the
			// direct-call overloads.
			method = type.GetMethod(parameters);
			// Invokes the method on the live object; the cast to object is needed because
			// MethodInfo.Invoke takes an object target.
			method.Invoke((object) ocx,paramArray);
		}
	
		/// <summary>
		/// Direct-call overload. The argument goes by reference, so the control can write back into
		/// it.
		/// </summary>
		public virtual void CopyEx(ref object bUnSelected)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CopyEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CopyEx(ref bUnSelected);
		}
	
		public virtual void LoadFile(ref string sFile)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("LoadFile",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.LoadFile(ref sFile);
		}
	
		public virtual string GetFormulateName()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetFormulateName",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetFormulateName();
			return ret;
		}
	
		public virtual string ColorToHTML(int color)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ColorToHTML",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.ColorToHTML(color);
			return ret;
		}
	
		/// <summary>
		/// Overload without itype. It invokes CreateFunction through reflection with a fixed type
		/// value instead of calling the two-argument member directly.
		/// </summary>
		public virtual void CreateFunction(ref string sText)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateFunction",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string parameters;
			System.Type type;
			System.Reflection.MethodInfo method;
			// The 1 is boxed as a short so its type matches the short itype parameter; a boxed int
			// would not be accepted by reflection for that slot.
			object[] paramArray = new object[2] { sText, (short) 1 };
	
			parameters = "CreateFunction";
			type = typeof(_trzPF);
			method = type.GetMethod(parameters);
			method.Invoke((object) ocx,paramArray);
			// Reflection writes by-reference results back into the argument array, so element 0 is
			// copied back to give the caller's sText the same write-back as the direct overload.
			sText = (string) paramArray[0];
		}
	
		/// <summary>
		/// Direct overload. Both arguments go by reference and may be changed by the control.
		/// </summary>
		public virtual void CreateFunction(ref string sText, ref short itype)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateFunction",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CreateFunction(ref sText,ref itype);
		}
	
		/// <summary>
		/// Short overload that fills itype with 1 and both coordinates with 0. For example, calling
		/// it with sText "A" passes ("A", 1, 0, 0) and copies element 0 back into sText.
		/// </summary>
		public virtual void CreateFunctionEx(ref string sText)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateFunctionEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string parameters;
			System.Type type;
			System.Reflection.MethodInfo method;
			// The two zeros are boxed ints, which match the int lLeft and lTop parameters, while
			// the 1 is cast to short for itype.
			object[] paramArray = new object[4] { sText, (short) 1, 0, 0 };
	
			parameters = "CreateFunctionEx";
			type = typeof(_trzPF);
			method = type.GetMethod(parameters);
			method.Invoke((object) ocx,paramArray);
			// Only sText is copied back. Any values the control writes into the other three slots
			// are discarded.
			sText = (string) paramArray[0];
		}
	
		/// <summary>
		/// Direct overload. All four arguments go by reference.
		/// </summary>
		public virtual void CreateFunctionEx(ref string sText, ref short itype, ref int lLeft, ref int lTop)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateFunctionEx",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CreateFunctionEx(ref sText,ref itype,ref lLeft,ref lTop);
		}
	
		public virtual void ClearPreview()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ClearPreview",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ClearPreview();
		}
	
		/// <summary>
		/// Exposes the interface's ShowDirNum property as a method.
		/// </summary>
		public virtual bool get_ShowDirNum()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ShowDirNum",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ShowDirNum;
			return ret;
		}
	
		/// <summary>
		/// SubmitStart and SubmitStop are separate calls. This wrapper does not enforce their order
		/// or pairing.
		/// </summary>
		public virtual void SubmitStart()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SubmitStart",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SubmitStart();
		}
	
		public virtual void SubmitStop()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SubmitStop",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SubmitStop();
		}
	
		public virtual void InitMSG()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("InitMSG",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.InitMSG();
		}
	
		public virtual void CopyPictureAll()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CopyPictureAll",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CopyPictureAll();
		}
	
		public virtual void CopyPictureSel()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CopyPictureSel",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.CopyPictureSel();
		}
	
		/// <summary>
		/// Returns the picture untyped, exactly as the interface gives it.
		/// </summary>
		public virtual object GetPicture()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetPicture",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			object ret = ocx.GetPicture();
			return ret;
		}
	
		public virtual bool Selected()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Selected",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.Selected();
			return ret;
		}
	
		/// <summary>
		/// Both strings go by reference and may be changed by the control.
		/// </summary>
		public virtual void Convert(ref string fname, ref string version)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Convert",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Convert(ref fname,ref version);
		}
	
		public virtual string GetOldStyleContent()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetOldStyleContent",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetOldStyleContent();
			return ret;
		}
	
		public virtual void ImportTo(ref string sName)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImportTo",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ImportTo(ref sName);
		}
	
		/// <summary>
		/// Same name stem as ExportFrom but returns an int from the control; the two are separate
		/// interface members.
		/// </summary>
		public virtual int ExportFrom1(ref string sName)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ExportFrom1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int ret = ocx.ExportFrom1(ref sName);
			return ret;
		}
	
		public virtual void ExportFrom(ref string sName)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ExportFrom",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExportFrom(ref sName);
		}
	
		public virtual void Clear()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Clear",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Clear();
		}
	
		public virtual void FileOpen()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileOpen",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FileOpen();
		}
	
		/// <summary>
		/// Exposes the interface's ShowDirection property as a method returning bool.
		/// </summary>
		public virtual bool get_ShowDirection()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ShowDirection",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ShowDirection;
			return ret;
		}
	
		public virtual bool get_Submit()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_Submit",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.Submit;
			return ret;
		}
	
		public virtual void SelectAll()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SelectAll",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SelectAll();
		}

		public virtual bool get_ShowToolbar()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ShowToolbar",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ShowToolbar;
			return ret;
		}
	
		public virtual bool get_ShowStatusbar()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ShowStatusbar",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ShowStatusbar;
			return ret;
		}
	
		public virtual bool get_ShowGrid()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ShowGrid",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ShowGrid;
			return ret;
		}
	
		public virtual bool get_ButtonGrid()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ButtonGrid",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ButtonGrid;
			return ret;
		}
	
		public virtual bool get_ButtonZoom()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_ButtonZoom",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.ButtonZoom;
			return ret;
		}
	
		/// <summary>
		/// All three arguments go by reference, so after the call the caller's cancel, sf and
		/// onlySaveMode hold whatever the control left in them.
		/// </summary>
		public virtual void FileSaveChanges(ref short cancel, ref string sf, ref bool onlySaveMode)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileSaveChanges",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FileSaveChanges(ref cancel,ref sf,ref onlySaveMode);
		}
	
		public virtual void SetNotesContent(ref string sText)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetNotesContent",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetNotesContent(ref sText);
		}
	
		public virtual string GetNotesContent()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetNotesContent",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetNotesContent();
			return ret;
		}
	
		public virtual void ZoomIn()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ZoomIn",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ZoomIn();
		}
	
		public virtual void ZoomOut()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ZoomOut",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ZoomOut();
		}
	
		/// <summary>
		/// Returns a VBA.Collection for the given string, which is forwarded without checks.
		/// </summary>
		public virtual VBA.Collection FormulateTypes(string data)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FormulateTypes",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			VBA.Collection ret = ocx.FormulateTypes(data);
			return ret;
		}
	
		/// <summary>
		/// The zoom value goes by reference, so the control may write an adjusted value back. The
		/// Zoom property is read-only, and this method is one of the ways to change it.
		/// </summary>
		public virtual void UpdateZoom(ref short izoom)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("UpdateZoom",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.UpdateZoom(ref izoom);
		}
	
		/// <summary>
		/// Overload without arguments. It passes Type.Missing for both optional parameters through
		/// reflection, as CopyEx does.
		/// </summary>
		public virtual void RefreshNodes()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RefreshNodes",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string parameters;
			System.Type type;
			System.Reflection.MethodInfo method;
			object[] paramArray = new object[2] { Type.Missing, Type.Missing };
	
			parameters = "RefreshNodes";
			type = typeof(_trzPF);
			method = type.GetMethod(parameters);
			method.Invoke((object) ocx,paramArray);
		}
	
		/// <summary>
		/// Direct overload. Both arguments are objects passed by reference.
		/// </summary>
		public virtual void RefreshNodes(ref object fromList, ref object click)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RefreshNodes",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.RefreshNodes(ref fromList,ref click);
		}
	
		/// <summary>
		/// Method counterpart of the TextDirections property; each reaches a different interface
		/// member.
		/// </summary>
		public virtual string GetTextDirections()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetTextDirections",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetTextDirections();
			return ret;
		}
	
		/// <summary>
		/// Returns the collection from the interface's method, separate from the Directions
		/// property.
		/// </summary>
		public virtual VBA.Collection GetObjDirections()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetObjDirections",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			VBA.Collection ret = ocx.GetObjDirections();
			return ret;
		}
	
		public virtual void ViewHelp()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ViewHelp",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ViewHelp();
		}

		/// <summary>
		/// Exposes the interface's SplitterLeft property as a float-returning method;
		/// get_SplitterTop does the same for SplitterTop.
		/// </summary>
		public virtual float get_SplitterLeft()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_SplitterLeft",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			float ret = ocx.SplitterLeft;
			return ret;
		}
	
		public virtual float get_SplitterTop()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("get_SplitterTop",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			float ret = ocx.SplitterTop;
			return ret;
		}
	
		/// <summary>
		/// Takes the XML by reference, unlike SetXMLContent2.
		/// </summary>
		public virtual void SetXMLContent(ref string sXml)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetXMLContent",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetXMLContent(ref sXml);
		}
	
		public virtual void SetXMLContent1(ref string sXml)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetXMLContent1",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetXMLContent1(ref sXml);
		}
	
		/// <summary>
		/// Unnumbered getter, separate from GetXMLContent1.
		/// </summary>
		public virtual string GetXMLContent()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetXMLContent",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string ret = ocx.GetXMLContent();
			return ret;
		}
	
		public virtual void Copy()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Copy",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Copy();
		}
	
		/// <summary>
		/// A method here, not a property like CanPaste; it returns the control's answer unchanged.
		/// </summary>
		public virtual bool CanCopy()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CanCopy",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.CanCopy();
			return ret;
		}
	
		/// <summary>
		/// Returns a bool from the interface's Grid method. get_ShowGrid and get_ButtonGrid read
		/// other members.
		/// </summary>
		public virtual bool Grid()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Grid",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.Grid();
			return ret;
		}
	
		public virtual void Delete()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Delete",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Delete();
		}
	
		public virtual void Undo()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Undo",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Undo();
		}
	
		public virtual void Redo()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Redo",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Redo();
		}
	
		public virtual void Paste()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Paste",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Paste();
		}
	
		/// <summary>
		/// Method returning bool; the Snap property reads a different member.
		/// </summary>
		public virtual bool SnapToGrid()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SnapToGrid",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bool ret = ocx.SnapToGrid();
			return ret;
		}
	
		public virtual void PrintPreview()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("PrintPreview",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.PrintPreview();
		}
	
		public virtual void PrintDiagram()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("PrintDiagram",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.PrintDiagram();
		}
	
		/// <summary>
		/// Returns nothing, while FileNew_1 returns the control's bool.
		/// </summary>
		public virtual void FileNew()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileNew",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FileNew();
		}
	
		public virtual void FileSave()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileSave",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FileSave();
		}
	
		/// <summary>
		/// Returns nothing, while FileSaveAs_1 returns a bool.
		/// </summary>
		public virtual void FileSaveAs()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FileSaveAs",AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.FileSaveAs();
		}
		#endregion

		#region Interop-methods
		/// <summary>
		/// AxHost calls this to hook up events once the object exists. If building the sink or
		/// connecting throws, the exception is discarded: the control keeps working, but none of
		/// the public events are raised.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// A new sink is built on each call and handed this control.
				eventMulticaster = new AxtrzPFEventMulticaster(this);
                
				// Create a connection point so that the container can receive events from
				// the object.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster,typeof(trzPFEdit.__trzPF));
			}
			catch ( Exception )
			{
			}
		}
        
		/// <summary>
		/// If CreateSink never set cookie, Disconnect throws NullReferenceException, and the catch
		/// discards it, so detaching never fails outward.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				// Disconnecting here lets the ActiveX object drop its reference to the sink.
				cookie.Disconnect();
			}
			catch ( Exception )
			{
			}
		}
        
		/// <summary>
		/// AxHost calls this once the ActiveX object has been created. If the cast fails, the
		/// exception is discarded and ocx stays null, so every later property or method call throws
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// GetOcx returns the underlying COM object; the cast fixes the interface that all
				// forwarding members use.
				ocx = (trzPFEdit._trzPF)GetOcx();				
			}
			catch ( Exception )
			{
			}
		}
       
		/// <summary>
		/// The RaiseOn methods are internal and nothing in this class calls them. Each forwards
		/// sender and arguments unchanged to its public event.
		/// </summary>
		internal void RaiseOnCreateFunctionEvent(object sender, __trzPF_CreateFunctionEvent e)
		{
			// With no handlers attached, the event is null and the call does nothing.
			if (CreateFunctionEvent != null)
				CreateFunctionEvent(sender,e);
		}
            
		internal void RaiseOnEditFunction(object sender,__trzPF_EditFunctionEvent e)
		{
			if (EditFunction != null)
				EditFunction(sender,e);
		}
            
		internal void RaiseOnCreateLink(object sender,__trzPF_CreateLinkEvent e)
		{
			if (CreateLink != null)
				CreateLink(sender,e);
		}
            
		internal void RaiseOnEditLink(object sender,__trzPF_EditLinkEvent e)
		{
			if (EditLink != null)
				EditLink(sender,e);
		}
            
		internal void RaiseOnLoadIdeas(object sender,__trzPF_LoadIdeasEvent e)
		{
			if (LoadIdeas != null)
				LoadIdeas(sender,e);
		}
            
		/// <summary>
		/// The plain-EventArgs raisers pass on whatever argument object they receive.
		/// </summary>
		internal void RaiseOnFilenameChanged(object sender, EventArgs e)
		{
			if (FilenameChanged != null)
				FilenameChanged(sender,e);
		}
            
		/// <summary>
		/// Raises the class's default event, the one the designer wires up on double-click.
		/// </summary>
		internal void RaiseOnChanged(object sender, EventArgs e)
		{
			if (Changed != null)
				Changed(sender,e);
		}
            
		internal void RaiseOnInsertNewLink(object sender, EventArgs e)
		{
			if (InsertNewLink != null)
				InsertNewLink(sender,e);
		}
            
		internal void RaiseOnLinkBetweenFunctions(object sender, EventArgs e)
		{
			if (LinkBetweenFunctions != null)
				LinkBetweenFunctions(sender,e);
		}
            
		internal void RaiseOnStartBuildDiagram(object sender, EventArgs e)
		{
			if (StartBuildDiagram != null)
				StartBuildDiagram(sender,e);
		}
            
		internal void RaiseOnInsertNewFunction(object sender, EventArgs e)
		{
			if (InsertNewFunction != null)
				InsertNewFunction(sender,e);
		}
            
		internal void RaiseOnClickedButton(object sender,__trzPF_ClickedButtonEvent e)
		{
			if (ClickedButton != null)
				ClickedButton(sender,e);
		}
            
		internal void RaiseOnClickedButtonEx(object sender,__trzPF_ClickedButtonExEvent e)
		{
			if (ClickedButtonEx != null)
				ClickedButtonEx(sender,e);
		}
            
		internal void RaiseOnFormulate(object sender,__trzPF_FormulateEvent e)
		{
			if (Formulate != null)
				Formulate(sender,e);
		}
            
		/// <summary>
		/// Last raiser, matching BeforeFormActivated; it follows the same null check as all the
		/// others.
		/// </summary>
		internal void RaiseOnBeforeFormActivated(object sender, EventArgs e)
		{
			if (BeforeFormActivated != null)
				BeforeFormActivated(sender,e);
		}
            
		#endregion
	}
	#endregion /* AxHost Derived Control for trzPF */
}
