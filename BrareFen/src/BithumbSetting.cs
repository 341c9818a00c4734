/*
 * Saves and loads this setting's public and private key strings through the shared key manager,
 * under two fixed names.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace BrareFen
{
	public class BithumbSetting : CryptoSetting
	{
		public BithumbSetting()
		{

		}
		public override void save()
		{
			MainViewModel.KeyManager_.set_key<string>("bithumb_pubkey", this.pubKey_);
			MainViewModel.KeyManager_.set_key<string>("bithumb_privkey", this.privKey_);
		}

		/// <summary>
		/// The method is async void, so callers cannot await it, and the keys may still hold
		/// earlier values right after it returns.
		/// </summary>
		public override async void load()
		{
			this.PubKey_ = await MainViewModel.KeyManager_.get_key<string>("bithumb_pubkey");
			this.PrivKey_ = await MainViewModel.KeyManager_.get_key<string>("bithumb_privkey");
		}

		public static readonly string key = "bithumbsetting";
	}
}
