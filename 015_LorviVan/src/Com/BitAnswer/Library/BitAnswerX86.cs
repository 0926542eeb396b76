/*
 * Wraps a native licensing library in an instance class. Each public method makes exactly one call
 * to an imported native function and returns that function's int status code without inspecting
 * it. Login or LoginEx writes a session handle into the instance's handle field through a ref
 * parameter. The feature, data-item, session-info and Logout calls then pass that handle back, so
 * they rely on an earlier login on the same object. The serial-number, update, checkout and
 * configuration calls take no handle and pass the static applicationData array instead, which all
 * instances share.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Com.BitAnswer.Library
{
    /// <summary>
    /// BitAnswerX86
    /// </summary>
    public class BitAnswerX86 : BitAnswerInterface
    {
        /// <summary>
        /// Every import names the same native module by a literal string. None sets CharSet or
        /// CallingConvention, so string arguments are marshaled with DllImport's default
        /// CharSet.Ansi and calls use the platform default convention. Here the ref handle lets the
        /// native side write the new session handle directly into the instance field passed by
        /// Login.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_Login(string url, string sn, byte[] applicationData, ref UInt32 handle, int mode);

        /// <summary>
        /// Same shape as Bit_Login with a feature id and an XML scope string added before
        /// applicationData. The handle again comes back through the ref parameter.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_LoginEx(string url, string sn, UInt32 featureId, string xmlScope, byte[] applicationData, ref UInt32 handle, int mode);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_Logout(UInt32 handle);

        /// <summary>
        /// Takes four plain uint inputs and returns its computed value only through the ref result.
        /// The int return value is the status code.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_ConvertFeature(UInt32 handle, UInt32 featureId, UInt32 para1, UInt32 para2, UInt32 para3, UInt32 para4, ref UInt32 result);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_ReadFeature(UInt32 handle, UInt32 featureId, ref UInt32 featureValue);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_WriteFeature(UInt32 handle, UInt32 featureId, UInt32 featureValue);

        /// <summary>
        /// Only one length is passed for both buffers, so the caller's wrapper decides which
        /// array's length the native side sees.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_EncryptFeature(UInt32 handle, UInt32 featureId, byte[] plainBuffer, byte[] cipherBuffer, UInt32 bufferLen);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_DecryptFeature(UInt32 handle, UInt32 featureId, byte[] cipherBuffer, byte[] plainBuffer, UInt32 bufferLen);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_QueryFeature(UInt32 handle, UInt32 featureId, ref UInt32 capacity);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_ReleaseFeature(UInt32 handle, UInt32 featureId, ref UInt32 capacity);

        /// <summary>
        /// The struct is marshaled by reference, so FEATURE_INFO's managed layout has to match the
        /// native layout for the fields to come back correctly.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetFeatureInfo(UInt32 handle, UInt32 featureId, ref FEATURE_INFO featureInfo);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetDataItemNum(UInt32 handle, ref UInt32 number);

        /// <summary>
        /// The name comes back as raw bytes in a caller-supplied array. The length is passed by ref
        /// so the native side can update it.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetDataItemName(UInt32 handle, UInt32 index, byte[] dataItemName, ref UInt32 DataItemNameLen);

        /// <summary>
        /// The item name goes in as a marshaled string, and the value comes back in a
        /// caller-supplied byte array with a ref length.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetDataItem(UInt32 handle, string dataItemName, byte[] dataItemValue, ref UInt32 dataItemValueLen);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_SetDataItem(UInt32 handle, string dataItemName, byte[] dataItemValue, UInt32 dataItemValueLen);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_RemoveDataItem(UInt32 handle, string dataItemName);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetSessionInfo(UInt32 handle, UInt32 type, byte[] sessionInfo, ref UInt32 sessionInfoLen);

        /// <summary>
        /// Needs no handle. It works from the serial number and applicationData and fills a
        /// caller-supplied byte buffer whose size travels by ref.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetRequestInfo(string sn, byte[] applicationData, UInt32 bindingType, byte[] requestInfo, ref UInt32 requestInfoSize);

        /// <summary>
        /// Unlike the request-info import, requestInfo is declared as a string here, not a byte
        /// array.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetUpdateInfo(string url, string sn, byte[] applicationData, string requestInfo, byte[] updateInfo, ref UInt32 updateInfoSize);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_ApplyUpdateInfo(byte[] applicationData, string updateInfo, byte[] receiptInfo, ref UInt32 receiptInfoSize);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_UpdateOnline(string url, string sn, byte[] applicationData);

        /// <summary>
        /// Takes neither a handle nor applicationData, so any setting it applies is not tied to a
        /// session or to this wrapper instance.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_SetDbPath(string szPath);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetProductPath(byte[] applicationData, byte[] productPath, ref UInt32 productPathSize);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_Revoke(string url, string sn, byte[] applicationData, byte[] revocationInfo, ref UInt32 revocationInfoSize);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetInfo(string sn, byte[] applicationData, UInt32 type, byte[] info, ref UInt32 infoSize);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_SetProxy(byte[] applicationData, string host, UInt32 port, string userId, string password);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_SetLocalServer(byte[] applicationData, string host, UInt32 port, UInt32 timeoutSeconds);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_RemoveSn(string sn, byte[] applicationData);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_GetVersion(ref UInt32 version);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_CheckOutSn(string url, UInt32 featureId, byte[] applicationData, UInt32 durationDays);

        /// <summary>
        /// The uint array is passed as a pointer, and the separate count tells the native side how
        /// many ids it holds.
        /// </summary>
        [DllImport("00002BAE_00000002")]
        private static extern int Bit_CheckOutFeatures(string url, byte[] applicationData, UInt32[] features, UInt32 featuresSize, UInt32 durationDays);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_CheckIn(string url, UInt32 featureId, byte[] applicationData);

        [DllImport("00002BAE_00000002")]
        private static extern int Bit_TestBitService(string url, string sn, UInt32 featureId, byte[] applicationData);

        /// <summary>
        /// Matches the literal in every DllImport above. Attribute arguments need constants, and
        /// the imports repeat the literal rather than using this field, so renaming the library
        /// means editing all of them.
        /// </summary>
        public const string BitAnswerDllName = "00002BAE_00000002";

        /// <summary>
        /// Holds the session handle written by Bit_Login or Bit_LoginEx. It stays 0 until one of
        /// them runs, and Logout does not reset it. A later login on the same object overwrites it.
        /// </summary>
        private UInt32 handle = 0;

        /// <summary>
        /// Static and shared by all instances. Every handle-free call and both login calls pass
        /// this same 32-byte array. Changing its contents changes what every one of those calls
        /// sends.
        /// </summary>
        private static byte[] applicationData = new byte[] {
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, 
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00,
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, 
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00,
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, 
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00,
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00, 
            (byte)0x00, (byte)0x00, (byte)0x00, (byte)0x00 
            };

        ///<summary>
        ///Login(url=null)
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="mode">mode</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Login(string url, string sn, int mode)
        {
            // The handle field is passed by ref, so a successful native login stores its session
            // handle on this object. The url argument is forwarded unchanged and may be null.
            return Bit_Login(url, sn, applicationData, ref handle, mode);
        }

        ///<summary>
        ///LoginEx
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="featureId">featureId</param>
        ///<param name="xmlScope">xmlScope</param>
        ///<param name="mode">mode</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LoginEx(string url, string sn, UInt32 featureId, string xmlScope, int mode)
        {
            // Like Login, this stores the new session handle on this object through ref handle. It
            // also forwards the feature id and XML scope string unchanged.
            return Bit_LoginEx(url, sn, featureId, xmlScope, applicationData, ref handle, mode);
        }

        ///<summary>
        ///Logout
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Logout()
        {
            // Sends the current handle, which is 0 if no login has run on this object. The field
            // keeps its value afterwards.
            return Bit_Logout(handle);
        }

        ///<summary>
        ///ConvertFeature(para4=0)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="para1">para1</param>
        ///<param name="para2">para2</param>
        ///<param name="para3">para3</param>
        ///<param name="result">result</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvertFeature(UInt32 featureId, UInt32 para1, UInt32 para2, UInt32 para3, UInt32 para4, ref UInt32 result)
        {
            // para4 is forwarded exactly as given, so a caller wanting the value zero must pass 0
            // explicitly. Only result carries the computed value; the return value is the status.
            return Bit_ConvertFeature(handle, featureId, para1, para2, para3, para4, ref result);
        }

        ///<summary>
        ///ReadFeature(result=?)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="featureValue">featureValue</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadFeature(UInt32 featureId, ref UInt32 featureValue)
        {
            // The feature value comes back only through ref featureValue, so a caller should check
            // the returned status before trusting it.
            return Bit_ReadFeature(handle, featureId, ref featureValue);
        }

        ///<summary>
        ///WriteFeature(result=0)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="featureValue">featureValue</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WriteFeature(UInt32 featureId, UInt32 featureValue)
        {
            // Uses the session handle from the last login on this object.
            return Bit_WriteFeature(handle, featureId, featureValue);
        }

        ///<summary>
        ///EncryptFeature(cipherBuffer=?)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="plainBuffer">plainBuffer</param>
        ///<param name="cipherBuffer">cipherBuffer</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EncryptFeature(UInt32 featureId, byte[] plainBuffer, byte[] cipherBuffer)
        {
            // bufferLen is taken from cipherBuffer.Length, and plainBuffer's length is never
            // passed. For example, a 16-byte cipherBuffer makes the native side treat both buffers
            // as 16 bytes, so plainBuffer is expected to hold at least that many. A null
            // cipherBuffer throws NullReferenceException here, before any native call.
            return Bit_EncryptFeature(handle, featureId, plainBuffer, cipherBuffer, (UInt32)cipherBuffer.Length);
        }

        ///<summary>
        ///DecryptFeature(plainBuffer=?)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="cipherBuffer">cipherBuffer</param>
        ///<param name="plainBuffer">plainBuffer</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DecryptFeature(UInt32 featureId, byte[] cipherBuffer, byte[] plainBuffer)
        {
            // bufferLen is again cipherBuffer.Length, which also governs the size assumed for
            // plainBuffer. For example, a 32-byte cipherBuffer means plainBuffer should have room
            // for 32 bytes. A null cipherBuffer throws before the native call.
            return Bit_DecryptFeature(handle, featureId, cipherBuffer, plainBuffer, (UInt32)cipherBuffer.Length);
        }

        ///<summary>
        ///QueryFeature(capacity=?)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="capacity">capacity</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int QueryFeature(UInt32 featureId, ref UInt32 capacity)
        {
            // Capacity is passed by ref and holds whatever the native side writes. The returned
            // int is only the status.
            return Bit_QueryFeature(handle, featureId, ref capacity);
        }

        ///<summary>
        ///ReleaseFeature(capacity=?)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="capacity">capacity</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReleaseFeature(UInt32 featureId, ref UInt32 capacity)
        {
            // Same handle and ref capacity pattern as QueryFeature, forwarding to the release
            // import instead.
            return Bit_ReleaseFeature(handle, featureId, ref capacity);
        }

        ///<summary>
        ///GetFeatureInfo(featureInfo=*)
        ///</summary>
        ///<param name="featureId">featureId</param>
        ///<param name="featureInfo">featureInfo</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetFeatureInfo(UInt32 featureId, ref FEATURE_INFO featureInfo)
        {
            // The caller's struct is filled in place through the ref parameter.
            return Bit_GetFeatureInfo(handle, featureId, ref featureInfo);
        }

        ///<summary>
        ///GetDataItemNum(number=?)
        ///</summary>
        ///<param name="number">number</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDataItemNum(ref UInt32 number)
        {
            // Returns the data item count through ref number. GetDataItemName takes an index for
            // looking up individual names.
            return Bit_GetDataItemNum(handle, ref number);
        }

        ///<summary>
        ///GetDataItemName(name=?)
        ///</summary>
        ///<param name="index">index</param>
        ///<param name="name">name</param>
        ///<param name="nameLen">nameLen</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDataItemName(UInt32 index, byte[] name, ref UInt32 nameLen)
        {
            // Both the name buffer and nameLen come from the caller. Because nameLen is by ref,
            // the value it holds after the call can differ from the one passed in.
            return Bit_GetDataItemName(handle, index, name, ref nameLen);
        }

        ///<summary>
        ///GetDataItem(dataItemValue=?)
        ///</summary>
        ///<param name="dataItemName">dataItemName</param>
        ///<param name="dataItemValue">dataItemValue</param>
        ///<param name="dataItemValueLen">dataItemValueLen</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetDataItem(string dataItemName, byte[] dataItemValue, ref UInt32 dataItemValueLen)
        {
            // The value is written into the caller's array, and dataItemValueLen is shared in and
            // out by ref.
            return Bit_GetDataItem(handle, dataItemName, dataItemValue, ref dataItemValueLen);
        }

        ///<summary>
        ///SetDataItem
        ///</summary>
        ///<param name="dataItemName">dataItemName</param>
        ///<param name="dataItemValue">dataItemValue</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetDataItem(string dataItemName, byte[] dataItemValue)
        {
            // The value length is taken from the array itself. A 0-length array sends length 0,
            // and a null array throws NullReferenceException before the native call.
            return Bit_SetDataItem(handle, dataItemName, dataItemValue, (UInt32)dataItemValue.Length);
        }

        ///<summary>
        ///RemoveDataItem
        ///</summary>
        ///<param name="dataItemName">dataItemName</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemoveDataItem(string dataItemName)
        {
            // Needs only the handle and the item name string.
            return Bit_RemoveDataItem(handle, dataItemName);
        }

        ///<summary>
        ///GetSessionInfo(sessionInfo=?)
        ///</summary>
        ///<param name="type">BA_SESSION_TYPE</param>
        ///<param name="sessionInfo">sessionInfo</param>
        ///<param name="sessionInfoLen">sessionInfoLen</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSessionInfo(SessionType type, byte[] sessionInfo, ref UInt32 sessionInfoLen)
        {
            // The SessionType enum is cast to uint, so its numeric values must match the type
            // codes the native function expects.
            return Bit_GetSessionInfo(handle, (uint)type, sessionInfo, ref sessionInfoLen);
        }

        ///<summary>
        ///UpdateOnline
        ///</summary>
        ///<param name="sn">sn</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateOnline(string url, string sn)
        {
            // Does not use the session handle, so it can run before any login on this object.
            return Bit_UpdateOnline(url, sn, applicationData);
        }

        ///<summary>
        ///GetRequestInfo
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="bindingType">bindingType</param>
        ///<param name="requestInfo">requestInfo</param>
        ///<param name="requestInfoSize">requestInfoSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetRequestInfo(string sn, UInt32 bindingType, byte[] requestInfo, ref UInt32 requestInfoSize)
        {
            // If this output is later fed to GetUpdateInfo, the caller has to turn the bytes into
            // a string first, because that method takes requestInfo as a string.
            return Bit_GetRequestInfo(sn, applicationData, bindingType, requestInfo, ref requestInfoSize);
        }

        ///<summary>
        ///GetUpdateInfo(sn can be NULL if requestInfo input not null)
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="requestInfo">requestInfo</param>
        ///<param name="updateInfo">updateInfo</param>
        ///<param name="updateInfoSize">updateInfoSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetUpdateInfo(string url, string sn, string requestInfo, byte[] updateInfo, ref UInt32 updateInfoSize)
        {
            // Forwards sn and requestInfo as given, even when one of them is null.
            return Bit_GetUpdateInfo(url, sn, applicationData, requestInfo, updateInfo, ref updateInfoSize);
        }

        ///<summary>
        ///ApplyUpdateInfo
        ///</summary>
        ///<param name="updateInfo">updateInfo</param>
        ///<param name="receiptInfo">receiptInfo</param>
        ///<param name="receiptInfoSize">receiptInfoSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ApplyUpdateInfo(string updateInfo, byte[] receiptInfo, ref UInt32 receiptInfoSize)
        {
            // updateInfo goes in as a string. The receipt is written into the caller's byte array
            // with its size shared by ref.
            return Bit_ApplyUpdateInfo(applicationData, updateInfo, receiptInfo, ref receiptInfoSize);
        }

        ///<summary>
        ///SetDbPath
        ///</summary>
        ///<param name="path">path</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetDbPath(string path)
        {
            // The only wrapper that passes neither the handle nor applicationData.
            return Bit_SetDbPath(path);
        }

        ///<summary>
        ///GetProductPath(productPath=?)
        ///</summary>
        ///<param name="productPath">productPath</param>
        ///<param name="productPathSize">productPathSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetProductPath(byte[] productPath, ref UInt32 productPathSize)
        {
            // Fills the caller's byte buffer. productPathSize is passed by ref so the native side
            // can update it.
            return Bit_GetProductPath(applicationData, productPath, ref productPathSize);
        }

        ///<summary>
        ///Revoke
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="revocationInfo">revocationInfo</param>
        ///<param name="revocationInfoSize">revocationInfoSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Revoke(string url, string sn, byte[] revocationInfo, ref UInt32 revocationInfoSize)
        {
            // Uses no session handle and relies only on url, sn and the shared applicationData.
            return Bit_Revoke(url, sn, applicationData, revocationInfo, ref revocationInfoSize);
        }

        ///<summary>
        ///GetInfo
        ///</summary>
        ///<param name="sn">sn</param>
        ///<param name="type">BA_SESSION_TYPE</param>
        ///<param name="info">info</param>
        ///<param name="infoSize">infoSize</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetInfo(string sn, UInt32 type, byte[] info, ref UInt32 infoSize)
        {
            // Unlike GetSessionInfo, type here is a raw uint with no enum cast, so the caller
            // supplies the numeric code directly.
            return Bit_GetInfo(sn, applicationData, type, info, ref infoSize);
        }

        ///<summary>
        ///SetProxy
        ///</summary>
        ///<param name="hostName">hostName</param>
        ///<param name="port">port</param>
        ///<param name="userId">userId</param>
        ///<param name="password">password</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetProxy(string hostName, UInt32 port, string userId, string password)
        {
            // All four values are forwarded unchanged along with applicationData. The password
            // stays an ordinary managed string.
            return Bit_SetProxy(applicationData, hostName, port, userId, password);
        }

        ///<summary>
        ///SetLocalServer
        ///</summary>
        ///<param name="host">host</param>
        ///<param name="port">port</param>
        ///<param name="timeoutSeconds">timeoutSeconds</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SetLocalServer(string host, UInt32 port, UInt32 timeoutSeconds)
        {
            // The port and timeout are forwarded as plain uint values, with no range check on the
            // managed side.
            return Bit_SetLocalServer(applicationData, host, port, timeoutSeconds);
        }

        ///<summary>
        ///RemoveSn
        ///</summary>
        ///<param name="sn">sn</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemoveSn(string sn)
        {
            // Pairs the serial number with the shared applicationData and needs no login.
            return Bit_RemoveSn(sn, applicationData);
        }

        ///<summary>
        ///GetVersion(version=?)
        ///</summary>
        ///<param name="version">version</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVersion(ref UInt32 version)
        {
            // Needs neither a handle nor applicationData, so it can be called at any time.
            return Bit_GetVersion(ref version);
        }

        ///<summary>
        ///CheckOutSn
        ///</summary>
        ///<param name="url">url</param>
        ///<param name="featureId">featureId</param>
        ///<param name="durationDays">durationDays</param>
        ///<returns>BA_ERROR_CODE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CheckOutSn(string url, UInt32 featureId, UInt32 durationDays)
        {
            // The feature id and duration are forwarded as given, along with the shared
            // applicationData.
            return Bit_CheckOutSn(url, featureId, applicationData, durationDays);
        }

        ///<summary>
        ///CheckOutFeatures
        ///</summary>
        ///<param name="url">url</param>
        ///<param name="featureIds">featureIds</param>
        ///<param name="durationDays">durationDays</param>
        ///<returns>BA_ERROR_CODE</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CheckOutFeatures(string url, UInt32[] featureIds, UInt32 durationDays)
        {
            // The count comes from featureIds.Length, so a three-element array sends featuresSize
            // 3. An empty array sends 0, and a null array throws NullReferenceException before the
            // native call.
            return Bit_CheckOutFeatures(url, applicationData, featureIds, (uint)featureIds.Length, durationDays);
        }

        ///<summary>
        ///CheckIn
        ///</summary>
        ///<param name="url">url</param>
        ///<param name="featureId">featureId</param>
        ///<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CheckIn(string url, UInt32 featureId)
        {
            // Uses url, featureId and applicationData only; the session handle is not involved.
            return Bit_CheckIn(url, featureId, applicationData);
        }

        ///<summary>
        ///TestBitService
        ///</summary>
        ///<param name="url">url</param>
        ///<param name="sn">sn</param>
        ///<param name="featureId">featureId</param>
        ///<returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TestBitService(string url, string sn, UInt32 featureId)
        {
            // Like the checkout calls, this passes no handle, so it works whether or not this
            // object has logged in.
            return Bit_TestBitService(url, sn, featureId, applicationData);
        }
    }
}
