using System;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.CacheManager
{
    /// <summary>
    /// Puts the message of a request that the terminal sends into the message centre. The message's
    /// text is the language resource of its name ("text {0} {1} ..."), and the values that fill
    /// its places are the properties of the request that CFG\DataSource\MessageBulder.xml names
    /// for it (CacheManager.TransactionMessages). A message with no text or no definition adds
    /// nothing.
    /// </summary>
    public static class MessageBuilder
    {
        /// <summary>
        /// The message of an order request, named by its subject (for example EQORADRQ), filled
        /// from the order. An order of a batch gets its message the same way.
        /// </summary>
        public static void MessageConstruction(SubjectID Subject, MessageType Type, object Item, object Parent, bool InBatch)
        {
            MFMessageConstruction(Subject.ToString(), Type, Item, Parent);
        }

        /// <summary>
        /// The message of a mutual fund request (MFORDQ, MFORDQ_A, MFORDQ_U, MFORDQ_CAN,
        /// MFORDQ_MOD), filled from the order's details.
        /// </summary>
        public static void MFMessageConstruction(string MessageName, MessageType Type, object Item, object Parent = null)
        {
            try
            {
                if (CacheManager.TransactionMessages == null || CacheManager.LanguageResource == null)
                    return;

                object[] parameters = CacheManager.TransactionMessages.MessageParameters(MessageName, Item);
                string text = CacheManager.LanguageResource.GetString(MessageName);
                if (parameters != null && text != null)
                {
                    CacheManager.AddMessageCenterData(MessgeCenterType.Information, string.Format(text, parameters));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
