// Stand-in for the encrypted-saves library: PlayerPrefs under hashed keys with AES-encrypted values.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class CryptoPlayerPrefs {
	static readonly byte[] s_key = SHA256.HashData(Encoding.UTF8.GetBytes("CryptoPlayerPrefs stand-in key"));

	static string HashKey(string szKey) {
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes("cpp:" + szKey)), 0, 8);
	}

	public static int GetInt(string key, int defaultValue = 0) {
		string szValue = GetString(key, null);
		return szValue == null ? defaultValue : int.Parse(szValue);
	}

	public static void SetInt(string key, int value) {
		SetString(key, value.ToString());
	}

	public static string GetString(string key, string defaultValue = "") {
		string szData = PlayerPrefs.GetString(HashKey(key), "");
		if(szData == "") return defaultValue;
		byte[] data = Convert.FromBase64String(szData);
		using(Aes aes = Aes.Create()) {
			aes.Key = s_key;
			return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
		}
	}

	// A fresh IV per write, stored in front of the cipher text.
	public static void SetString(string key, string value) {
		byte[] iv = RandomNumberGenerator.GetBytes(16);
		using(Aes aes = Aes.Create()) {
			aes.Key = s_key;
			byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(value), iv);
			byte[] data = new byte[16 + cipher.Length];
			iv.CopyTo(data, 0);
			cipher.CopyTo(data, 16);
			PlayerPrefs.SetString(HashKey(key), Convert.ToBase64String(data));
		}
	}
}
