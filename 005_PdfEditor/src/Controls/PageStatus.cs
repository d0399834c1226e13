/*
 * Holds the editor's current tool and one integer sub-status that each tool reads through its own
 * enum view. Switching tool records the outgoing tool in OldToolType, zeroes the status and raises
 * PageStatusChanged with the previous tool and status. Setting any typed status view raises the
 * event with the current tool and the previous value, but only when the number changes.
 * OldReadType keeps the most recent Read or Hand tool that was left.
 */
using PdfEditor.BLL;
using System;

namespace PdfEditor.Controls
{
	public class PageStatus
	{
		public class PageStatusChangedArgs : EventArgs
		{
			/// <summary>
			/// Status in force before the change, as the raw integer of the enum that belongs to
			/// OrgToolType.
			/// </summary>
			public int OrgStatus { get; private set; }

			public ToolType OrgToolType { get; private set; }

			public PageStatusChangedArgs(ToolType orgToolType, int orgStatus)
			{
				OrgToolType = orgToolType;
				OrgStatus = orgStatus;
			}
		}

		private int status;

		private ToolType toolType = ToolType.Read;

		private ToolType oldToolType = ToolType.Read;

		/// <summary>
		/// Starts as Read and is only ever overwritten with Read or Hand.
		/// </summary>
		private ToolType oldReadToolType = ToolType.Read;

		public ToolType OldToolType
		{
			get
			{
				return oldToolType;
			}
			private set
			{
				if (value != oldToolType)
				{
					oldToolType = value;
					if (oldToolType == ToolType.Read || oldToolType == ToolType.Hand)
					{
						oldReadToolType = oldToolType;
					}
				}
			}
		}

		public ToolType OldReadType
		{
			get
			{
				return oldReadToolType;
			}
		}

		public ToolType ToolType
		{
			get
			{
				return toolType;
			}
			set
			{
				if (value != toolType)
				{
					// The chained assignment stores the outgoing tool in both OldToolType and
					// orgToolType before toolType is overwritten.
					ToolType orgToolType = OldToolType = toolType;
					int orgStatus = status;
					toolType = value;
					// The field is zeroed directly rather than through Status, so the switch
					// raises only one event. Example: Read with status 2 switched to Hand raises
					// one event carrying Read and 2.
					status = 0;
					OnPageStatusChanged(new PageStatusChangedArgs(orgToolType, orgStatus));
				}
				// Runs even when the tool is unchanged: re-selecting the same tool with a non-zero
				// status sets it to 0 through Status and raises an event carrying that same tool.
				// After a real switch the status is already 0, so nothing fires.
				ResetStatus();
			}
		}

		public int Status
		{
			get
			{
				return status;
			}
			private set
			{
				if (value != status)
				{
					int orgStatus = status;
					status = value;
					OnPageStatusChanged(new PageStatusChangedArgs(toolType, orgStatus));
				}
			}
		}

		/// <summary>
		/// Every typed view casts the same shared integer, so writing one changes what all other
		/// views read; the equality check repeats the one in the Status setter.
		/// </summary>
		public AnnotationEditStatus AnnotationStatus
		{
			get
			{
				return (AnnotationEditStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public TextEditStatus TextEditStatus
		{
			get
			{
				return (TextEditStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public ReadStaus ReadStaus
		{
			get
			{
				return (ReadStaus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public ObjEditStatus ObjEditStatus
		{
			get
			{
				return (ObjEditStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public LinkEditStatus LinkEditStatus
		{
			get
			{
				return (LinkEditStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public PageCutStatus PageCutStatus
		{
			get
			{
				return (PageCutStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public TypeWriterStaus TypeWriterStaus
		{
			get
			{
				return (TypeWriterStaus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public SignDocumentStatus SignDocumentStatus
		{
			get
			{
				return (SignDocumentStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public HandStatus HandStatus
		{
			get
			{
				return (HandStatus)Status;
			}
			set
			{
				if ((int)value != Status)
				{
					Status = (int)value;
				}
			}
		}

		public event EventHandler<PageStatusChangedArgs> PageStatusChanged;

		protected virtual void OnPageStatusChanged(PageStatusChangedArgs e)
		{
			// Copying the delegate to a local before the null check keeps a handler removed
			// between the check and the call from causing a null invocation.
			EventHandler<PageStatusChangedArgs> pageStatusChanged = this.PageStatusChanged;
			if (pageStatusChanged != null)
			{
				pageStatusChanged(this, e);
			}
		}

		private void ResetStatus()
		{
			Status = 0;
		}

		public override string ToString()
		{
			switch (toolType)
			{
				case ToolType.Read:
					return ToolType + ":" + ReadStaus;
				case ToolType.Hand:
					return ToolType + ":" + HandStatus;
				case ToolType.TextEdit:
					return ToolType + ":" + TextEditStatus;
				case ToolType.ObjEdit:
					return ToolType + ":" + ObjEditStatus;
				case ToolType.AnnotationEdit:
					return ToolType + ":" + AnnotationStatus;
				case ToolType.LinkEdit:
					return ToolType + ":" + LinkEditStatus;
				case ToolType.PageCrop:
					return ToolType + ":" + PageCutStatus;
				case ToolType.TypeWriter:
					return ToolType + ":" + TypeWriterStaus;
				case ToolType.SignDocument:
					return ToolType + ":" + SignDocumentStatus;
				// These tools have no status view and print only the tool name; any value outside
				// the listed cases throws.
				case ToolType.Null:
				case ToolType.TemporaryHand:
				case ToolType.TemporaryTextEdit:
				case ToolType.TemporaryObjEdit:
					return ToolType.ToString();
				default:
					throw new ArgumentOutOfRangeException("toolType");
			}
		}
	}
}
