/*
 * Pulls a verification code out of SMS text in one of two ways, chosen by
 * MyControl.mySetting.IsAutoSmsKey. It either takes the first run of 4 to 9 digits, or it tries
 * the before/after key pairs in SmsKeyList in order and takes the text found between them.
 */
using System.Text.RegularExpressions;

namespace memberClient
{
    public class CodeServices
    {
        public static string ExtractVerifyCode(string smsDemo)
        {
            string code = null;
            // Null is returned when MyControl.IsNull reports the text empty, and also when nothing
            // matches in either mode.
            if (MyControl.IsNull(smsDemo)) return null;

            if (MyControl.mySetting.IsAutoSmsKey)
            {
                string pattern = @"(?<verifyCode>[\d]+)";
                Regex r = new Regex(pattern);
                MatchCollection mc = r.Matches(smsDemo);
                if (mc != null && mc.Count > 0)
                {
                    for (int i = 0; i < mc.Count; i++)
                    {
                        string tempCode = mc[i].Groups["verifyCode"].ToString();
                        // Shorter and longer digit runs are passed over: in "ref 12, code 345678"
                        // the run 12 is skipped and 345678 is returned.
                        if (tempCode != null && tempCode.Length >= 4 && tempCode.Length < 10)//验证码长度为4~9位
                        {
                            code = tempCode;
                            break;
                        }
                    }
                }
            }
            else
            {
                // The class matches any run of characters other than '.' and '*', so a rule with
                // no keys takes the first such run. Keys go into the pattern as regex text,
                // unescaped. With BeforeKey "code:" and AfterKey ",", the text "code:8841,valid."
                // gives 8841.
                string basePattern = @"(?<verifyCode>[^.*]+)";
                foreach (var sms in MyControl.mySetting.SmsKeyList)
                {
                    string pattern = basePattern;
                    var flag = false;
                    var key1 = sms.BeforeKey;
                    var key2 = sms.AfterKey;
                    if (!MyControl.IsNull(key1))
                    {
                        pattern = key1 + pattern;
                    }
                    if (!MyControl.IsNull(key2))
                    {
                        pattern = pattern + key2;
                    }
                    Regex r = new Regex(pattern);
                    MatchCollection mc = r.Matches(smsDemo);
                    if (mc != null && mc.Count > 0)
                    {
                        for (int i = 0; i < mc.Count; i++)
                        {
                            string tempCode = mc[i].Groups["verifyCode"].ToString();
                            if (tempCode != null)
                            {
                                code = tempCode;
                                //取得第一个匹配码
                                flag = true;
                                break;
                            }
                        }
                        // The first rule in SmsKeyList order that matches wins, and later rules
                        // are not tried.
                        if (flag)
                        {
                            break;
                        }
                    }
                }
            }
            return code;
        }
    }
}
