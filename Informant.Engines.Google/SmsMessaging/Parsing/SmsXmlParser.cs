/*
 * Parses a response document whose json and html elements carry CDATA. The JSON gives one entry
 * per conversation with its phone number and read flag, and the HTML holds each conversation's
 * message rows under an element whose id equals that entry's name. ParseToSms builds the Sms list
 * from the JSON first, then fills messages, recipients and the final sender from the HTML, so the
 * two steps must run in that order. Messages written by the account owner get a phone whose number
 * is "Me".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Informant.Services.Models.Contacts;
using Informant.Services.Models.SmsMessaging;
using Informant.Contacts;
using Informant.SmsMessaging;
using HtmlAgilityPack;

namespace Informant.Engines.Google.SmsMessaging.Parsing
{
    public class SmsXmlParser
    {
        /// <summary>
        /// This is the exact inner text, whitespace included, of a message's from cell when the
        /// owner wrote it. Trimmed and stripped of its colon, it becomes the number "Me".
        /// </summary>
        static readonly string userIsOwnerFlag = "\n    Me:\n  ";

        public IEnumerable<ISms> ParseToSms(string xml)
        {
            IEnumerable<ISms> allSms = null;

            XDocument xDocument = XDocument.Parse(xml);
            XElement rootElement = xDocument.Element("response");
            // The JSON is converted to XML under a "root" element, so each conversation becomes a
            // child element named by its id.
            XmlDocument jsonDoc = JsonConvert.DeserializeXmlNode((rootElement.Element("json").FirstNode as XCData).Value, "root"); //deserialization
            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml((rootElement.Element("html").FirstNode as XCData).Value);

            allSms = CreateSmsEnumerable(jsonDoc);
            CompletePopulationOfSmsEnumerable(allSms, htmlDoc);
            
            return allSms;
        }

        IPhone CreatePhone(string phoneNumber)
        {
            var phone = new Informant.Services.Models.Contacts.Phone
            {
                Kind = InformationKind.Mobile
            };

            // Only a leading "+1" is removed, so "+15551234567" becomes "5551234567" and other
            // numbers are kept as given.
            if (phoneNumber.StartsWith("+1"))
            {
                phone.Number = phoneNumber.Remove(0, 2);
            }
            else
            {
                phone.Number = phoneNumber;
            }

            return phone;
        }

        IEnumerable<ISms> CreateSmsEnumerable(XmlDocument document)
        {
            List<ISms> smsCollection = new List<ISms>();
            Sms sms;
            // FirstChild is the "root" element and ChildNodes[0] is its first property, whose
            // child elements are the conversations.
            var idNodes = document.FirstChild.ChildNodes[0].ChildNodes;

            foreach (XmlLinkedNode currentSmsNode in idNodes)
            {
                sms = new Sms
                {
                    Id = currentSmsNode.Name
                };

                foreach (XmlLinkedNode childNode in currentSmsNode.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "phoneNumber":
                            sms.Sender = CreatePhone(childNode.FirstChild.Value);
                            continue;
                        case "isRead":
                            // bool.Parse accepts only "true" or "false", ignoring case, and throws
                            // on anything else.
                            sms.IsRead = bool.Parse(childNode.FirstChild.Value);
                            continue;
                    }
                }

                smsCollection.Add(sms);
            }

            return smsCollection;
        }

        void CompletePopulationOfSmsEnumerable(IEnumerable<ISms> allSms, HtmlDocument htmlDoc)
        {
            foreach (Sms sms in allSms)
            {
                // Looks up the HTML element whose id equals the JSON entry name and searches all
                // of its descendants for message rows.
                IEnumerable<HtmlNode> rootNode = htmlDoc.GetElementbyId(sms.Id).DescendantNodes();
                sms.Messages = GetMessages(sms, GetNodesWithClassName(rootNode, "gc-message-sms-row"));
                // GetRecipients must see the JSON phone before the next line replaces Sender with
                // the first message's sender. A conversation with no rows makes First throw
                // InvalidOperationException.
                sms.Recipients = GetRecipients(sms.Sender, sms.Messages);
                sms.Sender = sms.Messages.First().Sender;
            }
        }

        IEnumerable<IMessage> GetMessages(ISms sms, IEnumerable<HtmlNode> smsMessages)
        {
            List<IMessage> messages = new List<IMessage>();
            IMessage message;

            foreach (var smsMessageRow in smsMessages)
            {
                message = new Message
                {
                    Sender = (GetNodesWithClassName(smsMessageRow.ChildNodes, "gc-message-sms-from").First().InnerText == userIsOwnerFlag)
                        ? CreatePhone(GetUserIsOwnerFlagAsPhoneNumber())
                        : sms.Sender,
                    Text = GetNodesWithClassName(smsMessageRow.ChildNodes, "gc-message-sms-text").First().InnerText
                };

                messages.Add(message);
            }

            return messages;
        }

        IEnumerable<HtmlNode> GetNodesWithClassName(IEnumerable<HtmlNode> nodes, string className) //very rudimentary algorithm. Determines if has applied class by comparing space-delimited string to className
        {
            // Any attribute, not only class, must equal className as a whole, so an element with
            // class "a b" does not match "a".
            return nodes.Where(n => n.Attributes.Where(at => at.Value == className).Count() > 0);
        }

        IEnumerable<IPhone> GetRecipients(IPhone assumedSender, IEnumerable<IMessage> messages)
        {
            List<IPhone> recipients = new List<IPhone>();

            // If the owner wrote first, the first sender's number is "Me" and differs from the
            // JSON number, so the JSON phone is the recipient. If the contact wrote first, the
            // numbers match and the owner's "Me" phone is the recipient.
            if (assumedSender.Number != messages.First().Sender.Number)
            {
                recipients.Add(assumedSender); //at this point we don't have informed collection of all contacts so we can't add any other recipient
            }
            else
            {
                recipients.Add(CreatePhone(GetUserIsOwnerFlagAsPhoneNumber()));
            }

            return recipients;
        }

        static string GetUserIsOwnerFlagAsPhoneNumber()
        {
            // "\n    Me:\n  " trims to "Me:", and dropping its last character gives "Me".
            return SmsXmlParser.userIsOwnerFlag.Trim().Substring(0, SmsXmlParser.userIsOwnerFlag.Trim().Length - 1);
        }
    }
}
