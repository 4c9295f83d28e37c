/*
 * A recharge order as the platform answers it: the order number and the address of its payment image.
 */
namespace memberClient
{
    public class UserRechargeResult
    {
        private string orderNumber;
        private string imageUrl;

        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }
    }
}
