/*
 * Carries login and registration fields for one user and moves some of them to and from the user
 * info table, keyed by email. select_using_email needs EmailAddress_ set and GetUser takes the
 * email as its argument, and both read the matching record. save_using_email updates by email and
 * inserts a new row only when the update changed no rows.
 */
using System;
using System.Globalization;

namespace DatabaseLayer
{
    public class UserModel
    {
        public string EmailAddress_ { get; set; }
        public string Modulus_ { get; set; }
        public string Exponent_ { get; set; }
        public string PassWord_ { get; set; }
        public string RepeatPassWord_ { get; set; }
        public bool IsPasswordSave_ { get; set; }

        public string RegisterEmailAddress_ { get; set; }
        public string RegisterReceivedCode_ { get; set; }
        public string RegisterPassword_ { get; set; }
        public string RegisterRepeatPassword_ { get; set; }
        public DateTime LastTimeStamp_ { get; set; }
        
        public void select_using_email()
        {
            clsSYS_USER_INFO_TB sys_tb = new clsSYS_USER_INFO_TB();
            sys_tb.EMAIL = this.EmailAddress_;
            sys_tb.SelectOwn();
           
            this.Modulus_ = sys_tb.MODULUS;
            this.Exponent_ = sys_tb.EXPONENT;
            this.IsPasswordSave_ = ConvertUtil.ToBool(sys_tb.ISPASSWORDSAVE);
            // ParseExact throws if the stored text is null or doesn't match the 14-character
            // yyyyMMddHHmmss pattern exactly.
            this.LastTimeStamp_ = DateTime.ParseExact(sys_tb.LASTTIMESTAMP, "yyyyMMddHHmmss",CultureInfo.InvariantCulture);
        }

        public void save_using_email()
        {
            clsSYS_USER_INFO_TB sys_tb = new clsSYS_USER_INFO_TB();
            sys_tb.EMAIL = this.EmailAddress_;
            sys_tb.MODULUS = this.Modulus_;
            sys_tb.EXPONENT = this.Exponent_;
            sys_tb.LASTTIMESTAMP = this.LastTimeStamp_.ToString("yyyyMMddHHmmss");
            // bool.ToString gives True or False, so the stored flag is TRUE or FALSE.
            sys_tb.ISPASSWORDSAVE = this.IsPasswordSave_.ToString().ToUpper();
            int result = sys_tb.UpdateUsingEmail();
            // An update count of 0 means no row had this email, so a new row is inserted in its
            // place.
            if(result==0)
            {
                sys_tb.Insert();
            }
               
        }
        
        public static UserModel GetUser(string email)
        {
            clsSYS_USER_INFO_TB sys_tb = new clsSYS_USER_INFO_TB();
            sys_tb.EMAIL = email;
            sys_tb.SelectOwn();

            // Only EmailAddress_ and Exponent_ are copied, and the other properties keep their
            // default values.
            UserModel returnModel = new UserModel();
            returnModel.EmailAddress_ = sys_tb.EMAIL;
            returnModel.Exponent_ = sys_tb.EXPONENT;
            return returnModel;
        }
    }
}
