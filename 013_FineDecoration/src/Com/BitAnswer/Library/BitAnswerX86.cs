/*
 * Wraps a native library's session, feature, data item, update and check-out functions so that
 * managed code can call them through BitAnswerInterface. Each public method forwards to exactly
 * one P/Invoke entry point in the library named by BitAnswerDllName and returns that entry point's
 * integer status unchanged, with no checks or exceptions of its own. Login or LoginEx stores a
 * session handle in the instance field. The feature, data item and session methods pass that
 * handle back, so they belong after a successful login and before Logout. The remaining calls pass
 * the static applicationData array instead of a handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Com.BitAnswer.Library 
{
	/// <summary>
	/// Each instance holds its own session handle, while applicationData is static and so is shared
	/// by all instances.
	/// </summary>
	public class BitAnswerX86 : Com.BitAnswer.Library.BitAnswerInterface
	{
		#region LOWLEVEL API

		/// <summary>
		/// Every DllImport below resolves its entry point from this one module name, so changing it
		/// redirects all native calls at once.
		/// </summary>
		public const string BitAnswerDllName = "00002BAE_00000002";

		/// <summary>
		/// The handle is passed by ref so that the native side can write the new session handle
		/// straight into the caller's field.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_Login")]
		private static extern int Bit_Login
									(
									string url, 
									string sn,
									byte[] applicationData, 
									ref uint handle,
									int	mode
									);

		/// <summary>
		/// Same as Bit_Login, but it also carries a feature id and an XML scope string.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_LoginEx")]
		private static extern int Bit_LoginEx
			(
			string  url, 						
			string 	sn,						
			uint	featureId,	
			string	xmlScope,	
			byte[]	applicationData, 				
			ref	uint	handle,							
			int	mode								
			);




		[DllImport(BitAnswerDllName, EntryPoint = "Bit_Logout")]
		private static extern int Bit_Logout(uint handle);

		/// <summary>
		/// Takes four input values and returns its output through result; the int return value is
		/// only a status code.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_ConvertFeature")]
		private static extern int Bit_ConvertFeature
								(
								uint handle, 
								uint featureId, 
								uint para1,
								uint para2,
								uint para3,
								uint para4,
								ref uint result
								);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_ReadFeature")]
		private static extern int Bit_ReadFeature
								(
								uint handle, 
								uint featureId, 
								ref uint featureValue
								);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_WriteFeature")]
		private static extern int Bit_WriteFeature
								(
								uint handle, 
								uint featureId, 
								uint featureValue
								);

		/// <summary>
		/// bufferLen is the only length passed, so the native side gets no separate size for
		/// cipherBuffer.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_EncryptFeature")]
		private static extern int Bit_EncryptFeature
								(
								uint		handle, 
								uint		featureId, 
								byte[]		plainBuffer,
								byte[]		cipherBuffer,
								uint		bufferLen
								);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_DecryptFeature")]
		private static extern int Bit_DecryptFeature
								(
								uint		handle, 
								uint		featureId, 
								byte[]		cipherBuffer,
								byte[]		plainBuffer,
								uint		bufferLen
								);

		/// <summary>
		/// Both calls take capacity by ref, so the native side can read it and update it in place.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_QueryFeature")]
		private static extern int Bit_QueryFeature
								(
								uint handle, 
								uint featureId, 
								ref uint capacity
								);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_ReleaseFeature")]
		private static extern int Bit_ReleaseFeature
									(
									uint handle, 
									uint featureId, 
									ref uint capacity
									);

		/// <summary>
		/// The FEATURE_INFO struct is passed by reference so that the native side fills the
		/// caller's copy.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetFeatureInfo")]
		private static extern int Bit_GetFeatureInfo
									(
									uint handle, 
									uint featureId, 
									ref FEATURE_INFO featureInfo
									);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetDataItemNum")]
		private static extern int Bit_GetDataItemNum(uint handle, ref uint number);

		/// <summary>
		/// The name comes back as raw bytes in a caller-supplied array; its length travels by ref
		/// alongside it.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetDataItemName")]
		private static extern int Bit_GetDataItemName(uint handle, uint index, Byte[] dataItemName, ref uint DataItemNameLen);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetDataItem")]
		private static extern int Bit_GetDataItem(uint handle, string dataItemName, Byte[] dataItemValue, ref uint dataItemValueLen);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_SetDataItem")]
		private static extern int Bit_SetDataItem(uint handle, string dataItemName, Byte[] dataItemValue, uint dataItemValueLen);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_RemoveDataItem")]
		private static extern int Bit_RemoveDataItem(uint handle, string dataItemName);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetSessionInfo")]
		private static extern int Bit_GetSessionInfo(uint handle, uint type, Byte[] sessionInfo, ref uint sessionInfoLen);

		/// <summary>
		/// Together with Bit_GetUpdateInfo and Bit_ApplyUpdateInfo, this supports an offline
		/// update: request info is produced, turned into update info, then applied to give a
		/// receipt.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetRequestInfo")]
		private static extern int Bit_GetRequestInfo(string sn, Byte[] applicationData, uint bindingType, Byte[] requestInfo, ref uint requestInfoSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetUpdateInfo")]
		private static extern int Bit_GetUpdateInfo(string url, string sn, Byte[] applicationData,string requestInfo, Byte[] updateInfo,ref uint updateInfoSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_ApplyUpdateInfo")]
		private static extern int Bit_ApplyUpdateInfo(Byte[] applicationData, string updateInfo,Byte[] receiptInfo, ref uint receiptInfoSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_UpdateOnline")]
		private static extern int Bit_UpdateOnline(string url, string sn, Byte[] applicationData);

		/// <summary>
		/// Takes only a path, with neither handle nor application data, so it acts independently of
		/// any session.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_SetDbPath")]
		private static extern int Bit_SetDbPath(string szPath);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetProductPath")]
		private static extern int Bit_GetProductPath(Byte[] applicationData,Byte[] productPath,ref uint productPathSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_Revoke")]
		private static extern int Bit_Revoke(string url,string sn,Byte[] applicationData,Byte[] revocationInfo,ref uint revocationInfoSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetInfo")]
		private static extern int Bit_GetInfo(string sn,Byte[] applicationData,uint type,Byte[] info,ref uint infoSize);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_SetProxy")]
		private static extern int Bit_SetProxy(Byte[] applicationData,string host,uint port,string userId,string password);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_SetLocalServer")]
		private static extern int Bit_SetLocalServer(Byte[] applicationData,string host,uint port,uint timeoutSeconds);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_RemoveSn")]
		private static extern int Bit_RemoveSn(string sn,Byte[] applicationData);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_GetVersion")]
		private static extern int Bit_GetVersion(ref uint version);


		[DllImport(BitAnswerDllName, EntryPoint = "Bit_CheckOutSn")]
		private static extern int Bit_CheckOutSn(string url, uint featureId, Byte[] applicationData, uint durationDays);

		/// <summary>
		/// The array and its element count are passed separately because a native uint[] carries no
		/// length.
		/// </summary>
		[DllImport(BitAnswerDllName, EntryPoint = "Bit_CheckOutFeatures")]
		private static extern int Bit_CheckOutFeatures(string url, Byte[] applicationData, uint[] features,
																	uint featuresSize, uint durationDays);

		[DllImport(BitAnswerDllName, EntryPoint = "Bit_CheckIn")]
		private static extern int Bit_CheckIn(string url, uint featureId, Byte[] applicationData);


		[DllImport(BitAnswerDllName, EntryPoint = "Bit_TestBitService")]
		private static extern int Bit_TestBitService(string url, string sn, uint featureId, Byte[] applicationData);


		#endregion LOWLEVEL API

		/// <summary>
		/// Static, so one array is passed to every native call that takes application data, across
		/// all instances.
		/// </summary>
		private static byte[] applicationData;
		/// <summary>
		/// Holds 0 (the uint default) until Login or LoginEx writes into it through ref; every
		/// handle-based call reads it from here.
		/// </summary>
		private uint handle;

		/// <summary>
		/// The static constructor is empty, so type initialisation sets no state.
		/// </summary>
		static BitAnswerX86()
        {
			
		}


		#region Implement BitAnswerInterface

		/// <summary>
		/// NoInlining keeps each wrapper as its own method, so the JIT does not fold it into its
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Login(string url, string sn, int mode)
		{
			// A second Login on the same instance overwrites handle, and nothing here logs out the
			// earlier session.
			return Bit_Login(url, sn, applicationData, ref handle, mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int LoginEx(string  url, 						
							string 	sn,						
							uint	featureId,	
							string	xmlScope,						
							int	mode								
							)
		{
			// Writes into the same handle field as Login, so the later call's session is the one
			// the other methods use.
			return Bit_LoginEx(url, sn, featureId, xmlScope, applicationData, ref handle, mode);
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Logout()
		{
			// The handle field is not reset afterwards, so later calls on this instance still pass
			// the old value.
			return Bit_Logout(handle);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ConvertFeature(uint featureId, uint para1, uint para2, uint para3, uint para4, ref uint result)
		{
			return Bit_ConvertFeature(handle, featureId, para1, para2, para3, para4, ref result);
		}
 
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadFeature(uint featureId, ref uint featureValue)
		{
			return Bit_ReadFeature(handle, featureId, ref featureValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int WriteFeature(uint featureId, uint featureValue)
		{
			return Bit_WriteFeature(handle, featureId, featureValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EncryptFeature(uint featureId, byte[] plainBuffer, byte[] cipherBuffer)
		{
			// The length comes from plainBuffer alone; for a 16-byte plainBuffer, bufferLen is 16
			// whatever cipherBuffer's size is. A null plainBuffer throws NullReferenceException
			// before the native call.
			return Bit_EncryptFeature(handle, featureId, plainBuffer, cipherBuffer, (uint)plainBuffer.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DecryptFeature(uint featureId, byte[] cipherBuffer, byte[] plainBuffer)
		{
			// Mirrors EncryptFeature, except that here the length is taken from cipherBuffer.
			return Bit_DecryptFeature(handle, featureId, cipherBuffer, plainBuffer, (uint)cipherBuffer.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int QueryFeature(uint featureId, ref uint capacity)
		{
			return Bit_QueryFeature(handle, featureId, ref capacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReleaseFeature(uint featureId, ref uint capacity)
		{
			return Bit_ReleaseFeature(handle, featureId, ref capacity);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetFeatureInfo(uint featureId, ref FEATURE_INFO featureInfo)
		{
			return Bit_GetFeatureInfo(handle, featureId, ref featureInfo);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetDataItemNum(ref uint number)
		{
			return Bit_GetDataItemNum(handle, ref number);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetDataItemName(uint index, byte[] name, ref uint nameLen)
		{
			return Bit_GetDataItemName(handle, index, name, ref nameLen);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetDataItem(string dataItemName, byte[] dataItemValue, ref uint dataItemValueLen)
		{
			return Bit_GetDataItem(handle, dataItemName, dataItemValue, ref dataItemValueLen);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int SetDataItem(string dataItemName, byte[] dataItemValue)
		{
			// The length is derived from the array, so the whole of dataItemValue is sent; a null
			// array throws before the native call.
			return Bit_SetDataItem(handle, dataItemName, dataItemValue, (uint)dataItemValue.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RemoveDataItem(string dataItemName)
		{
			return Bit_RemoveDataItem(handle, dataItemName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetSessionInfo(SessionType type, byte[] sessionInfo, ref uint sessionInfoLen)
		{
			// The enum is cast to its numeric value because the native signature takes a plain
			// uint.
			return Bit_GetSessionInfo(handle, (uint)type, sessionInfo, ref sessionInfoLen);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int UpdateOnline(string url, string sn)
		{
			// Needs no login handle; only the url, sn and the shared applicationData are passed.
			return Bit_UpdateOnline(url, sn, applicationData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetRequestInfo(string sn, uint bindingType, byte[] requestInfo, ref uint requestInfoSize)
		{
			return Bit_GetRequestInfo(sn, applicationData, bindingType, requestInfo, ref requestInfoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetUpdateInfo(string url, string sn, string requestInfo, byte[] updateInfo, ref uint updateInfoSize)
		{
			return Bit_GetUpdateInfo(url, sn, applicationData, requestInfo, updateInfo, ref updateInfoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ApplyUpdateInfo(string updateInfo, byte[] receiptInfo, ref uint receiptInfoSize)
		{
			return Bit_ApplyUpdateInfo(applicationData, updateInfo, receiptInfo, ref receiptInfoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int SetDbPath(string path)
		{
			// The only wrapper besides GetVersion that passes neither handle nor applicationData.
			return Bit_SetDbPath(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetProductPath(byte[] productPath, ref uint productPathSize)
		{
			return Bit_GetProductPath(applicationData, productPath, ref productPathSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int Revoke(string url, string sn, byte[] revocationInfo, ref uint revocationInfoSize)
		{
			return Bit_Revoke(url, sn, applicationData, revocationInfo, ref revocationInfoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetInfo(string sn, uint type, byte[] info, ref uint infoSize)
		{
			return Bit_GetInfo(sn, applicationData, type, info, ref infoSize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int SetProxy(string hostName, uint port, string userId, string password)
		{
			return Bit_SetProxy(applicationData, hostName, port, userId, password);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int SetLocalServer(string host, uint port, uint timeoutSeconds)
		{
			return Bit_SetLocalServer(applicationData, host, port, timeoutSeconds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RemoveSn(string sn)
		{
			return Bit_RemoveSn(sn, applicationData);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetVersion(ref uint version)
		{
			// The version comes back through the ref argument, and the return value is the status.
			return Bit_GetVersion(ref version);
		}

		#region Check In/Out

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CheckOutSn(string url, uint featureId, uint durationDays)
		{
			return Bit_CheckOutSn(url, featureId, applicationData, durationDays);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CheckOutFeatures(string url, uint[] featureIds, uint durationDays)
		{
			// The feature count is featureIds.Length; for example, { 1, 2, 3 } passes featuresSize
			// 3. A null array throws before the native call.
			return Bit_CheckOutFeatures(url, applicationData, featureIds, (uint)featureIds.Length, durationDays);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public int CheckIn(string url, uint featureId)
		{
			// Takes the same url, featureId and applicationData as CheckOutSn, but without a
			// duration.
			return Bit_CheckIn(url, featureId, applicationData);
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int TestBitService(string url, string sn, uint featureId)
		{
			// Passes url, sn, featureId and the shared applicationData without a session handle,
			// so it can be called before Login.
			return Bit_TestBitService(url, sn, featureId, applicationData);
		}

		#endregion
    }
}
