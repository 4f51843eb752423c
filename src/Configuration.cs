/*
 * Encodes text with a rotating-alphabet cipher and builds a SQL Server connection string from
 * values kept under a registry key in HKEY_LOCAL_MACHINE. Encrypt and EncryptEx apply the same
 * scheme over slightly different character sets and indexing, and GetConnectionString runs a
 * stored password value through EncryptEx before placing it in the string.
 */
using System;
using System.Data;
using Microsoft.Win32;

namespace CommonComponents
{
	/// <summary>
	/// 对注册表进行读取配置
	/// </summary>
	public class Configuration
	{
		private const string REG_KEY = @"SOFTWARE\MCS\CNString";
		#region 字符加密
		public string Encrypt( string mstext, string CodeWord) 
		{
			string mimiCode ="";
			string copy = "8x3p5BeabcdfghijklmnoqrstuvwyzACDEFGHIJKLMNOPQRSTUVWXYZ 1246790-.#/\\!@$<>&*()[]{}';:,?=+~`^|%_";
			copy += "\r";
			copy += "\n";
			copy += "\"";
			int k = 0;
			int kk = copy.Length;
			string[] m = new string[kk+1];
			m[k] = copy;
			// Row i of m is the character set rotated left by i, so m[i][x] equals copy[(i + x)
			// mod length].
			for (int i=1; i<kk; i++) 
			{
				string firstChar = m[k].Substring(0,1);
				string other = m[k].Substring(1);
				m[i] = other + firstChar;
				k ++;
			}
			
			// 加密
			int msgLen =mstext.Length;
			int codeLength =CodeWord.Length;
			int codeIndex =0;	
			for (int i=0; i<msgLen; i++) 
			{
				string getMiChar =mstext.Substring(i,1);
				// A message character absent from copy gives -1 and the Substring below throws; an
				// empty CodeWord throws on the first character.
				int messIndex =copy.IndexOf(getMiChar);
				string codeChar=CodeWord.Substring(codeIndex,1);
				// Finds the row whose character at the message position equals the key character
				// and outputs that row's first character, which is copy[(keyIndex - messageIndex)
				// mod length]. Message index 2 with key index 5 outputs copy[3]; encoding copy[3]
				// again with the same key gives 5 - 3 = 2, the original.
				for (int getStep=0; getStep<kk; getStep++) 
				{
					if (m[getStep].Substring(messIndex,1) ==codeChar) 
					{
						mimiCode =mimiCode + m[getStep].Substring(0,1);
						break;
					}
				}
				codeIndex ++;
				if (codeIndex >=codeLength) 
				{
					codeIndex=0;
				}
			}
			return mimiCode;
		}

		public string EncryptEx( string mstext, string CodeWord) 
		{
			string copy = "8x3p5BeabcdfghijklmnoqrstuvwyzACDEFGHIJKLMNOPQRSTUVWXYZ1246790-.#/\\!@$<>&*()[]{};:,?=+~`^|%_";
			int k=1;
			int kk = copy.Length;
			string[] m = new string[kk+1];
			m[k] = copy;
			for (int i=2; i<=kk; i++) 
			{
				string firstChar = m[k].Substring(0,1);
				string other = m[k].Substring(1);
				m[i] = other + firstChar;
				k ++;
			}
			
			// 加密
			int msgLen =mstext.Length;
			int codeLength =CodeWord.Length;
			string mimiCode = "";
			int codeIndex= 0;	
			for (int i=0; i<msgLen; i++) 
			{
				string getMiChar =mstext.Substring(i,1);
				int messIndex =copy.IndexOf(getMiChar);
				string codeChar=CodeWord.Substring(codeIndex,1);
				for (int getStep=1; getStep<=kk; getStep++) 
				{		
					if (m[getStep].Substring(messIndex,1) ==codeChar) 
					{
						mimiCode +=m[getStep].Substring(0,1);
						break;
					}
				}
				codeIndex ++;
				if (codeIndex >=codeLength) 
				{
					codeIndex=0;
				}
			}
			return mimiCode;
		}
		#endregion

		/// <summary>
		/// 读取连接字符串
		/// </summary>
		/// <returns></returns>
		public string GetConnectionString(){
			string strCon = "";
			try{
				// A missing key leaves reg null, and the next line then throws.
				RegistryKey reg = Registry.LocalMachine.OpenSubKey(REG_KEY);
				strCon = "server=" + reg.GetValue("DataSource").ToString() + ";database=" + reg.GetValue("Catalog").ToString();
				
				// Windows login mode uses integrated security; any other value uses a SQL Server
				// user id and password.
				if(reg.GetValue("LoginMode").ToString().ToLower()=="windows"){
					strCon = strCon  + ";Integrated Security=SSPI" ;
				}else{
					strCon = strCon + ";uid=" + reg.GetValue("UserId").ToString();
					object pwd = reg.GetValue("PassWord1", null);
					object pwd1 = reg.GetValue("PassWord", null);
					// PassWord1 wins and is passed through EncryptEx with the fixed code word;
					// otherwise PassWord is used as stored, and the password is empty when neither
					// value exists.
					strCon = strCon + ";pwd=" +(pwd==null? (pwd1 == null ? "" : pwd1.ToString()) : EncryptEx(pwd.ToString(), "TorvoZa")); 
				
				}
				reg.Close();
				strCon = strCon + ";Connect TimeOut=60;";
			}catch(Exception e){
				throw e;
			}
			return strCon;
		}
	}
}
