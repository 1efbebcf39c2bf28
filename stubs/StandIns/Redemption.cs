// Stand-in for the Redemption library, which can't be had here: reads a mail item's MAPI
// properties and its sender and body.
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace Redemption
{
    public interface MAPIUtils
    {
        object HrGetOneProp(object MAPIProp, int PropTag);
    }

    public class MAPIUtilsClass : MAPIUtils
    {
        public object HrGetOneProp(object MAPIProp, int PropTag)
        {
            return ((Dictionary<int, object>)MAPIProp)[PropTag];
        }
    }

    public interface SafeMailItem
    {
        object Item { get; set; }
        string SenderEmailAddress { get; }
        string Body { get; }
    }

    public class SafeMailItemClass : SafeMailItem
    {
        public object Item { get; set; }

        public string SenderEmailAddress
        {
            get { return ((MailItem)Item).SenderEmailAddress; }
        }

        public string Body
        {
            get { return ((MailItem)Item).Body; }
        }
    }
}
