/*
 * Encrypts and decrypts strings with DES and returns the ciphertext as Base64 text. Each instance
 * holds a key string and an IV string, set by a constructor or by the write-only Key and IV
 * properties. The public Encrypt, Decrypt and ValidateString methods pass the current values to
 * private overloads, so changing Key after encrypting makes the earlier ciphertext undecryptable
 * with this instance. Each call builds a new DES provider and memory stream, so no cipher state
 * carries between calls.
 */
#region Namespaces
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Text;
using IEnumerable = System.Collections.IEnumerable;
using IDictionary = System.Collections.Generic.IDictionary<System.String, System.IO.FileStream>;
using ExceptionPath  = System.IO.Path;


using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;

using System.Diagnostics.Eventing;

using System.Security.Cryptography;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO.Ports;
using System.Security.Permissions;

using Microsoft.Win32;
using System.Windows.Media.Media3D;
#endregion

namespace Hydra.Global.Tools
{
    public class Security
    {
        /// <summary>
        /// Converted with ASCII on every call, and DES needs exactly 8 key bytes, so a string of
        /// any other length makes the des.Key assignment throw.
        /// </summary>
        private string _Key;
        private string _IV;

        /// <summary>
        /// Write-only; the new value is used from the next call onward.
        /// </summary>
        public string Key { set
            {   _Key = value;   } 
        }

        public string IV { set
            {   _IV = value;   }
        }

        #region Constructors
        public Security()
        {
            // Both defaults are 8 ASCII characters, the length DES requires for key and IV.
            _Key = "YOUR_KEY";
            _IV = "YOUR_IV_";
        }

        public Security(string newKey, string newIV)
        {
            _Key = newKey;
            _IV = newIV;
        }
        #endregion    
        
        #region Methods
        /// <summary>
        /// Encrypts a string.
        /// </summary>
        /// <param name="value">String to encrypy</param>
        /// <returns>Encrpyted string.</returns>
        public string Encrypt(string value)
        {
            return Encrypt(value, _Key, _IV);
        }

        /// <summary>
        /// Decrypts a string.
        /// </summary>
        /// <param name="value">String to decrypt.</param>
        /// <returns>Decrypted string.</returns>
        public string Decrypt(string value)
        {
            return Decrypt(value, _Key, _IV);
        }

        /// <summary>
        /// Encrypts a string.
        /// </summary>
        /// <param name="pToEncrypt">String to encrypy</param>
        /// <returns>Encrpyted string.</returns>
        private string Encrypt(string pToEncrypt, string sKey, string sIV)
        {
            // A null input throws here, before any cipher work.
            byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sIV);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Emits the last padded block; with the default PKCS7 padding, 3 input bytes become 8
            // and 8 become 16, giving 12 and 24 Base64 characters.
            cs.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// Decrypts a string.
        /// </summary>
        /// <param name="pToDecrypt">String to decrypt.</param>
        /// <returns>Decrypted string.</returns>
        private string Decrypt(string pToDecrypt, string sKey, string sIV)
        {
            // Throws FormatException when the text is not valid Base64.
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sIV);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Padding is checked on the final block, so a wrong key or IV can throw a
            // CryptographicException here.
            cs.FlushFinalBlock();
            Encoding encoding = Encoding.UTF8;
            return encoding.GetString(ms.ToArray());
        }

        /// <summary>
        /// Retorna se a string encriptada é igual a entrada da string sem encriptar.
        /// </summary>
        /// <param name="EnString">String1 encriptada</param>
        /// <param name="FoString">String2 para verificar</param>
        /// <returns>Retorna verdadeiro se as strings são iguais</returns>
        public bool ValidateString(string EnString, string FoString)
        {
            // Works because a fixed key, IV and plaintext always yield the same Base64 text; ==
            // compares ordinally, so any differing character in EnString, including whitespace,
            // gives false.
            return Encrypt(FoString) == EnString;
        }
        #endregion
    }
}
