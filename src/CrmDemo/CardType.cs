/*
 * Lists five payment card brands, valued 0 for visa through 4 for discover.
 */
namespace CrmDemo
{
    public enum CardType
    {
 	visa, mastercard, amex, jcb, discover
    }
}
