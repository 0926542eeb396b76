/*
 * Creates a fresh RSA key pair for each instance and exports it as XML, either the public part
 * alone or with the private parameters.
 */
using System.Security.Cryptography;

public class RSAGenerator {
	RSACryptoServiceProvider rsa;

	public RSAGenerator() {
		rsa = new RSACryptoServiceProvider();
	}
	public string getPublicKey(){
		string str=rsa.ToXmlString(false);
		return str;
	}
	public string getPrivateKey(){
		string str=rsa.ToXmlString(true);
		return str;
	}
}
