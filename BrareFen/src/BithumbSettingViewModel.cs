/*
 * Wraps a BithumbSetting so it can be shown, and builds a new view bound to itself on each view()
 * call.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Windows.Controls;

namespace BrareFen
{
	public class BithumbSettingViewModel : IView
	{
		public BithumbSettingViewModel(BithumbSetting setting)
		{
			this.Setting_ = setting;
		}

		public BithumbSetting Setting_
		{
			get; set;
		}

		public Control view()
		{
			var view = new BithumbSettingView();
			view.setViewModel(this);
			return view;
		}
	}
}
