/*
 * Describes a PDF document's security, metadata and page operations for managed callers, and wraps
 * a native document holder. Nested enums and structs carry the encryption settings, permission
 * flags, metadata and the inputs for extracting and merging pages. The permission flags are read
 * and written by passing the raw AccessPermissions integer through NativeMethods. The class keeps
 * a pointer to the holder and reads the native document out of it on every access, both for the
 * explicit conversion and for the annotation and page objects it creates.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using renviTra;
using System.Collections.Generic;

namespace nsPDFEditor_CLR {
public	unsafe partial class ClrDocument
    : IDisposable
    {
		/// <summary>
		/// Each member's value equals its key length in bits, so casting to int gives the bit
		/// count; Bit128, for example, gives 128.
		/// </summary>
		public enum ClrEncryptionKeyLength {
			Bit56 = 56,
			Bit40 = 40,
			Bit80 = 80,
			Bit96 = 96,
			Bit128 = 128,
			Bit256 = 256
		}

		public enum ClrPermissionType {
			NotLimited,
			UserPermission,
			OwnerPermission
		}

		/// <summary>
		/// Signing, CreationOfTemplatePage and FillingFormFields all have the value 9. Once a value
		/// is held in this enum they cannot be told apart, and converting 9 to a string yields only
		/// one of these names.
		/// </summary>
		public enum ClrAccessPermissionType {
			Printing = 3,
			ContentCopying = 5,
			Commenting = 6,
			Signing = 9,
			CreationOfTemplatePage = 9,
			FillingFormFields = 9,
			CopyingForAccessibly = 10,
			DocAssembly = 11,
			HighPrinting = 12,
			ChangingTheDoc = 4,
			PageExtraction = 33
		}

		public enum ClrEncryptionAlgorithm {
			None, RC4, AES
		}

		/// <summary>
		/// Because this is a struct, the flag setters change only the instance they are called on,
		/// and a copy kept elsewhere keeps its old bits.
		/// </summary>
		public struct ClrEncryptInfo {
			public ClrEncryptionAlgorithm Algorithm;
			public Int32 AlgorithmVersion;
			public ClrEncryptionKeyLength KeyLength;
			/// <summary>
			/// Every flag property below decodes this raw permission word, and assigning it
			/// directly replaces all flags at once.
			/// </summary>
			public Int32 AccessPermissions;
			/// <summary>
			/// Each flag below reads and sets its bit of AccessPermissions through NativeMethods;
			/// flags that share a bit change together.
			/// </summary>
			public bool ChangeingEncryptionAndAllPermissionsEnabled {
				// This flag is read-only, unlike most flags below, and changes only through a new
				// AccessPermissions value. Each getter marks its bool return to be marshalled as
				// one byte.
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ChangeingEncryptionAndAllPermissions); }
			}
			public bool PrintingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Printing); }
				// The setter assigns back the whole integer that NativeMethods returns, and no bit
				// is changed directly here.
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.Printing, value); }
			}
			public bool ChangingTheDocumentAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ChangingTheDocument); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.ChangingTheDocument, value); }
			}
			public bool ContentCopyingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopying); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopying, value); }
			}
			public bool CommentingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Commenting); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.Commenting, value); }
			}
			public bool FillingOfFormFieldsOrSigningAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFieldsOrSigning); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFieldsOrSigning, value); }
			}
			public bool FillingOfFormFieldsAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFields); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFields, value); }
			}
			public bool SigningAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Signing); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.Signing, value); }
			}
			public bool CreationOfTemplatePageAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.CreationOfTemplatePage); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.CreationOfTemplatePage, value); }
			}
			public bool ContentCopyingForAccessiblyAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopyingForAccessibly); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopyingForAccessibly, value); }
			}
			public bool DocumentAssemblyAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.DocumentAssembly); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.DocumentAssembly, value); }
			}
			public bool HighQualityPrintingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.HighQualityPrinting); }
				set { AccessPermissions = NativeMethods.SetAccessAllowed(AccessPermissions, Document.AccessPermissionType.HighQualityPrinting, value); }
			}
			/// <summary>
			/// This value comes from Algorithm alone, not from AccessPermissions. It is true
			/// exactly when Algorithm is None, so with RC4 or AES it reads false whatever the bits
			/// say, and it has no setter.
			/// </summary>
			public bool PageExtractionAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return (Algorithm == ClrEncryptionAlgorithm.None) ? true : false; }
			}
		};

		/// <summary>
		/// Gives a read-only view of the permission bits plus a page-extraction flag stored on its
		/// own. A default instance has AccessPermissions 0 and page extraction false.
		/// </summary>
		public struct ClrAccessPermissions {
			public ClrAccessPermissions(int accessPermissions, [MarshalAs(UnmanagedType.U1)] bool pageExtractionAllowed) {
				AccessPermissions = accessPermissions; bPageExtractionAllowed = pageExtractionAllowed;
			}
			/// <summary>
			/// Applies the same rule as ClrEncryptInfo.PageExtractionAllowed: an info with AES or
			/// RC4 gives false, and one with Algorithm None gives true.
			/// </summary>
			public ClrAccessPermissions(ClrEncryptInfo info) {
				AccessPermissions = info.AccessPermissions; bPageExtractionAllowed = (info.Algorithm == ClrEncryptionAlgorithm.None) ? true : false;
			}

			/// <summary>
			/// This field is public and writable, so the flags can still change after construction
			/// even though no flag property has a setter.
			/// </summary>
			public int AccessPermissions;
			public bool ChangeingEncryptionAndAllPermissionsEnabled {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ChangeingEncryptionAndAllPermissions); }
			}
			public bool PrintingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Printing); }
			}
			public bool ChangingTheDocumentAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ChangingTheDocument); }
			}
			public bool ContentCopyingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopying); }
			}
			public bool CommentingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Commenting); }
			}
			public bool FillingOfFormFieldsOrSigningAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFieldsOrSigning); }
			}
			public bool FillingOfFormFieldsAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.FillingOfFormFields); }
			}
			public bool SigningAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.Signing); }
			}
			public bool CreationOfTemplatePageAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.CreationOfTemplatePage); }
			}
			public bool ContentCopyingForAccessiblyAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.ContentCopyingForAccessibly); }
			}
			public bool DocumentAssemblyAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.DocumentAssembly); }
			}
			public bool HighQualityPrintingAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return NativeMethods.IsAccessAllowed(AccessPermissions, Document.AccessPermissionType.HighQualityPrinting); }
			}
			public bool PageExtractionAllowed {
				[return: MarshalAs(UnmanagedType.U1)]
				get { return bPageExtractionAllowed; }
			}
			[MarshalAs(UnmanagedType.U1)] bool bPageExtractionAllowed;
		}

		public struct ClrInformation {
			public String Title;
			public String Author;
			public String Subject;
			public String Keywords;
			public String Creator;
			public String Producer;
			public ClrDateTime CreationDate;
			public ClrDateTime ModDate;
			public String Version;
		};

		/// <summary>
		/// Pages is null until it is assigned, as in any default struct, and the same holds for the
		/// lists in the merge structs below.
		/// </summary>
		public struct ClrExtractParams {
			public List<ClrPageRange> Pages;
			public String FileName;
			public bool ExtraceBookmarks;
		};

		/// <summary>
		/// Start and End are stored as given, and nothing here orders them, so a range may run
		/// backwards.
		/// </summary>
		public struct ClrPageRange{ public int Start, End; }
		public struct ClrMergeFileInfo {
			public List<ClrPageRange> Pages;
			public String FileName;
			public String Password;
		};
		/// <summary>
		/// Setting the flag through this interface on a boxed struct changes the box, not the
		/// original value.
		/// </summary>
		public interface ClrMergeOptions { bool ExtractBookmarks { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; } };
		public struct ClrMergeFileParams :ClrMergeOptions {
			public List<ClrMergeFileInfo> Files;
			public String OutputFileName;
			public bool ExtractBookmarks { [return: MarshalAs(UnmanagedType.U1)] get { return mExtractBookmarks; } [param: MarshalAs(UnmanagedType.U1)] set { mExtractBookmarks = value; } }
			[MarshalAs(UnmanagedType.U1)] bool mExtractBookmarks;
		};

		/// <summary>
		/// Delegates to the overload that takes a permission type, asking for the owner kind.
		/// </summary>
		public ClrAccessPermissions GetAccessPermissions() { return GetAccessPermissions (ClrPermissionType.OwnerPermission); }

		/// <summary>
		/// Builds a new ClrAnnotations on every call. Each one asks NativeMethods again for the
		/// native set and starts with no notification, so a notification assigned on one returned
		/// object is missing on the next.
		/// </summary>
		public ClrAnnotations GetAnnotations() { return new ClrAnnotations(this); }

		/// <summary>
		/// Builds a fresh ClrPage on each call, passing this document and the page number
		/// unchanged.
		/// </summary>
		public ClrPage GetPage(int pageNum) { return new ClrPage(this, pageNum); }

        /// <summary>
        /// Reads through the holder each time, so the result follows whatever document the holder
        /// points to at that moment. A null ClrDocument throws NullReferenceException when ins.mIns
        /// is read.
        /// </summary>
        public static explicit operator Document*(ClrDocument ins) { return ((Document*)ins.mIns->mDocument); }

		/// <summary>
		/// Only stores the holder pointer, and the native document is not read until a member needs
		/// it.
		/// </summary>
		private ClrDocument(DocumentHolder* ins) { mIns = ins; }

		private Document* mDocument { get { return ((Document*)mIns->mDocument); } }

		/// <summary>
		/// Runs the disposing path and then suppresses finalization, so no finalizer runs for this
		/// object later.
		/// </summary>
		public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

		private DocumentHolder* mIns;
		private ClrAnnotations clrAnnot;
    }
}
