/*
 * Holds setting objects in SettingVMDic_ under each setting's static key; initialize registers
 * four settings and then calls load on each one.
 */
namespace BrareFen
{
    using System.Collections.Generic;

    public class SettingManager
    {
        public SettingManager()
        {
            this.SettingVMDic_ = new Dictionary<string, ISetting>();
        }

        public Dictionary<string, ISetting> SettingVMDic_ { get; set; }

        public void initialize()
        {
            // Dictionary.Add throws on a repeated key, so calling initialize a second time on the
            // same instance fails here.
            this.SettingVMDic_.Add(BithumbSetting.key, new BithumbSetting());
            this.SettingVMDic_.Add(KobitSetting.key, new KobitSetting());
            this.SettingVMDic_.Add(CoinoneSetting.key, new CoinoneSetting());
            this.SettingVMDic_.Add(BinanceSetting.key, new BinanceSetting());

            foreach (KeyValuePair<string, ISetting> setting in this.SettingVMDic_)
            {
                setting.Value.load();
            }
        }
    }
}
