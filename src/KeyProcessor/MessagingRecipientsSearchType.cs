/*
 * The type object of a MessagingRecipientsSearchAttribute2 range. It declares no members, so
 * the object's keys are read past and nothing of them is kept.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchType
    {
        public MessagingRecipientsSearchType()
        {
        }
    }
}
