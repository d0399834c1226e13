/*
 * Holds version values and routes native error messages to managed handlers. ClrModuleVersion
 * stores four uint parts, can be filled from plain numbers, a native version struct or any
 * ModuleVersion, compares part by part, and can write itself into a native struct. Utility exposes
 * four error-level events whose handlers live in HandlerDispatcher's static delegates; adding a
 * handler also has EnableMessageHandler tell the native side to forward messages of that level to
 * a callback. That callback looks up the current delegate as each message arrives, so later adds
 * and removes take effect without registering again.
 */
namespace renviTra.nsPdfEditor.Interop
{
	internal struct ClrModuleVersion : ModuleVersion, System.IEquatable<ClrModuleVersion>
	{
		private uint mMajorNum;
		private uint mMinorNum;
		private uint mBuildNumber;
		private uint mRevisionNumber;

		public ClrModuleVersion(uint major, uint minor, uint build, uint revision) {
			mMajorNum = major;
			mMinorNum = minor;
			mBuildNumber = build;
			mRevisionNumber = revision;
		}
		/// <summary>
		/// The pointer is dereferenced directly, so it must point at a valid native version.
		/// </summary>
		public unsafe ClrModuleVersion(renviTra.ModuleVersion* version) {
			mMajorNum = version->nMajorNum;
			mMinorNum = version->nMinorNum;
			mBuildNumber = version->nBuildNum;
			mRevisionNumber = version->nRevNum;
		}
		/// <summary>
		/// A null version throws NullReferenceException on the first property read.
		/// </summary>
		public ClrModuleVersion(ModuleVersion version) {
			mMajorNum = version.MajorNumber;
			mMinorNum = version.MinorNumber;
			mBuildNumber = version.BuildNumber;
			mRevisionNumber = version.RevisionNumber;
		}
		public uint MajorNumber { get { return mMajorNum; } set { mMajorNum = value; } }
		public uint MinorNumber { get { return mMinorNum; } set { mMinorNum = value; } }
		public uint BuildNumber { get { return mBuildNumber; } set { mBuildNumber = value; } }
		public uint RevisionNumber { get { return mRevisionNumber; } set { mRevisionNumber = value; } }
		/// <summary>
		/// Only another ClrModuleVersion can match here: a different ModuleVersion type with equal
		/// numbers returns false, though Equals(ModuleVersion) returns true for it.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj != null)
			{
				if (obj.GetType() == this.GetType())
					return this == (ClrModuleVersion)obj;
			}
			return false;
		}
		public bool Equals(ModuleVersion other) {
			if (other != null)
			{
				return mMajorNum == other.MajorNumber &&
				mMinorNum == other.MinorNumber &&
				mBuildNumber == other.BuildNumber &&
				mRevisionNumber == other.RevisionNumber;
			}
			return false;
		}
		public bool Equals(ClrModuleVersion other) { return this == other;  }
		public static bool operator== (ClrModuleVersion v1, ClrModuleVersion v2) {
			return v1.mMajorNum == v2.mMajorNum &&
				v1.mMinorNum == v2.mMinorNum &&
				v1.mBuildNumber == v2.mBuildNumber &&
				v1.mRevisionNumber == v2.mRevisionNumber;
		}
		public static bool operator!= (ClrModuleVersion v1, ClrModuleVersion v2) {
			return !(v1 == v2);  }
		/// <summary>
		/// Fills the caller's struct and returns the same pointer, so the call can be used inline
		/// as an argument.
		/// </summary>
		public unsafe renviTra.ModuleVersion* op_Implicit(renviTra.ModuleVersion* pVersion) {
			pVersion->nMajorNum = mMajorNum;
			pVersion->nMinorNum = mMinorNum;
			pVersion->nBuildNum = mBuildNumber;
			pVersion->nRevNum = mRevisionNumber;
			return pVersion;
		}
		/// <summary>
		/// A null reference is left alone; when it holds a boxed ClrModuleVersion, that box is
		/// updated.
		/// </summary>
		public void Set(ref ModuleVersion version) {
			if (version != null)
			{
				version.MajorNumber = mMajorNum;
				version.MinorNumber = mMinorNum;
				version.BuildNumber = mBuildNumber;
				version.RevisionNumber = mRevisionNumber;
			}
		}
	}
	public static class Utility {
		// dummy implementation of Debug
		public static class Debug {
			public enum CrashType {
				DivideZero,
				AccessViolation,
				CPPException,
				Abort,
				Interrupt,
				PureVirtualFunctionCall,
				InvalidParameter,
			}
			public static int SetBreakAlloc(int allocFrame) { return -1; }
			public static void CrashCall(CrashType type) {}
		}
		public static event ErrorHandler Warning {
			// Each add registers a new native callback; remove only takes the delegate out, so the
			// callback stays and finds nothing to call.
			add { HandlerDispatcher.mWarning = (ErrorHandler)System.Delegate.Combine(HandlerDispatcher.mWarning, value); HandlerDispatcher.EnableMessageHandler(ErrorMessageType.Warning); }
			remove { HandlerDispatcher.mWarning = (ErrorHandler)System.Delegate.Remove(HandlerDispatcher.mWarning, value); }
		}
		public static event ErrorHandler Error {
			add { HandlerDispatcher.mError = (ErrorHandler)System.Delegate.Combine(HandlerDispatcher.mError, value); HandlerDispatcher.EnableMessageHandler(ErrorMessageType.Error); }
			remove { HandlerDispatcher.mError = (ErrorHandler)System.Delegate.Remove(HandlerDispatcher.mError, value); }
		}
		public static event ErrorHandler CriticalError {
			add { HandlerDispatcher.mCriticalError = (ErrorHandler)System.Delegate.Combine(HandlerDispatcher.mCriticalError, value); HandlerDispatcher.EnableMessageHandler(ErrorMessageType.CriticalError); }
			remove { HandlerDispatcher.mCriticalError = (ErrorHandler)System.Delegate.Remove(HandlerDispatcher.mCriticalError, value); }
		}
		public static event ErrorHandler FatalError {
			add { HandlerDispatcher.mFatalError = (ErrorHandler)System.Delegate.Combine(HandlerDispatcher.mFatalError, value); HandlerDispatcher.EnableMessageHandler(ErrorMessageType.FatalError); }
			remove { HandlerDispatcher.mFatalError = (ErrorHandler)System.Delegate.Remove(HandlerDispatcher.mFatalError, value); }
		}
	}
	internal static class HandlerDispatcher
	{
		public static ErrorHandler mWarning;
		public static ErrorHandler mError;
		public static ErrorHandler mCriticalError;
		public static ErrorHandler mFatalError;

		/// <summary>
		/// Has the engine deliver its messages of this level to the level's delegate.
		/// </summary>
		public static void EnableMessageHandler(ErrorMessageType type) {
			NativeMethods.SetMessageHandler(type, (code, message) => {
				// Messages of any level other than warning, error and critical error go to
				// mFatalError.
				ErrorHandler handler = type == ErrorMessageType.Warning ? mWarning : type == ErrorMessageType.Error ? mError : type == ErrorMessageType.CriticalError ? mCriticalError : mFatalError;
				if (handler != null) handler(code, message);
			});
		}
	}
}
