// Stand-in for the Aspose.Email library (see README.md): Outlook items. A MapiMessage holds its
// message as MIME (MimeKit); a contact or calendar item is read from a text/vcard or
// text/calendar message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Outlook
{
    public interface IMapiMessageItem
    {
    }

    public class MapiProperty
    {
        private readonly object value;

        internal MapiProperty(string tagName, object value)
        {
            PropertyTagName = tagName;
            this.value = value;
        }

        public string PropertyTagName { get; }

        public override string ToString()
        {
            return Convert.ToString(value);
        }
    }

    public class MapiMessage : IMapiMessageItem
    {
        internal readonly MimeMessage Mime;

        internal MapiMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        public static MapiMessage FromMailMessage(string fileName)
        {
            return new MapiMessage(MimeMessage.Load(fileName));
        }

        /// <summary>
        /// This stub guesses the class from the top-level body's MIME type: text/vcard or
        /// text/x-vcard gives IPM.Contact, text/calendar gives IPM.Appointment, and anything else,
        /// including a multipart body, gives IPM.Note. Aspose reads the class stored in the
        /// message.
        /// </summary>
        public string MessageClass
        {
            get
            {
                switch ((Mime.Body as TextPart)?.ContentType.MimeType.ToLowerInvariant())
                {
                    case "text/vcard":
                    case "text/x-vcard":
                        return "IPM.Contact";
                    case "text/calendar":
                        return "IPM.Appointment";
                    default:
                        return "IPM.Note";
                }
            }
        }

        public DateTime DeliveryTime => Mime.Date.LocalDateTime;
        public string TransportMessageHeaders => new HeaderCollection(Mime.Headers).ToString();

        internal string SenderName => Mime.From.Mailboxes.Select(ShownName).FirstOrDefault() ?? string.Empty;
        internal string DisplayTo => string.Join("; ", Mime.To.Mailboxes.Select(ShownName));

        private static string ShownName(MailboxAddress mailbox)
        {
            return string.IsNullOrEmpty(mailbox.Name) ? mailbox.Address : mailbox.Name;
        }

        /// <summary>
        /// Only these nine names are filled, and a null value, such as a missing HTML part, leaves
        /// its entry out. Aspose's collection holds every property the message carries.
        /// </summary>
        public Dictionary<string, MapiProperty> Properties
        {
            get
            {
                Dictionary<string, MapiProperty> properties = new Dictionary<string, MapiProperty>();
                void Add(string tagName, object value)
                {
                    if (value != null)
                        properties[tagName] = new MapiProperty(tagName, value);
                }
                Add("PR_MESSAGE_CLASS", MessageClass);
                Add("PR_SUBJECT", Mime.Subject);
                Add("PR_SENDER_NAME", SenderName);
                Add("PR_DISPLAY_TO", DisplayTo);
                Add("PR_MESSAGE_DELIVERY_TIME", DeliveryTime);
                Add("PR_INTERNET_MESSAGE_ID", Mime.MessageId);
                Add("PR_TRANSPORT_MESSAGE_HEADERS", TransportMessageHeaders);
                Add("PR_BODY", Mime.TextBody);
                Add("PR_HTML", Mime.HtmlBody);
                return properties;
            }
        }

        public IMapiMessageItem ToMapiMessageItem()
        {
            switch (MessageClass)
            {
                case "IPM.Contact":
                    return new MapiContact(((TextPart)Mime.Body).Text);
                case "IPM.Appointment":
                    return new MapiCalendar(((TextPart)Mime.Body).Text);
                default:
                    return this;
            }
        }

        public void Save(string fileName)
        {
            MailMessage.SaveMsg(Mime, fileName);
        }
    }

    public class MailMessageInterpretor
    {
        public MailMessage Interpret(MapiMessage message)
        {
            return new MailMessage(message.Mime);
        }
    }

    public class MailMessageInterpretorFactory
    {
        public static readonly MailMessageInterpretorFactory Instance = new MailMessageInterpretorFactory();

        /// <summary>
        /// The message class is ignored: every class gets the same interpretor, which wraps the
        /// MIME message unchanged, whereas Aspose picks an interpretor that fits the class.
        /// </summary>
        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            return new MailMessageInterpretor();
        }
    }

    public class MapiCalendar : IMapiMessageItem
    {
        private readonly string calendar;

        internal MapiCalendar(string calendar)
        {
            this.calendar = calendar;
        }

        /// <summary>
        /// The format is ignored, and the calendar text from the message body is written as it was
        /// received rather than rebuilt from item fields.
        /// </summary>
        public void Save(string fileName, AppointmentSaveFormat format)
        {
            File.WriteAllText(fileName, calendar);
        }
    }

    public class ContactName
    {
        public string DisplayName { get; set; }
    }

    public class ContactProfession
    {
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string Title { get; set; }
    }

    public class ContactPersonal
    {
        public string BusinessHomePage { get; set; }
    }

    public class ContactEmail
    {
        public string EmailAddress { get; set; }
    }

    public class ContactFax
    {
        public string FaxNumber { get; set; }
    }

    public class ContactElectronicAddresses
    {
        public ContactEmail Email1 { get; } = new ContactEmail();
        public ContactEmail Email2 { get; } = new ContactEmail();
        public ContactEmail Email3 { get; } = new ContactEmail();
        public ContactFax BusinessFax { get; } = new ContactFax();
        public ContactFax HomeFax { get; } = new ContactFax();
    }

    public class ContactTelephones
    {
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
    }

    public class ContactAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    public class ContactPhysicalAddresses
    {
        public ContactAddress WorkAddress { get; } = new ContactAddress();
        public ContactAddress HomeAddress { get; } = new ContactAddress();
    }

    /// <summary>A contact read from a vCard: FN, ORG, TITLE, URL, EMAIL, TEL and ADR.</summary>
    public class MapiContact : IMapiMessageItem
    {
        public ContactName NameInfo { get; } = new ContactName();
        public ContactProfession ProfessionalInfo { get; } = new ContactProfession();
        public ContactPersonal PersonalInfo { get; } = new ContactPersonal();
        public ContactElectronicAddresses ElectronicAddresses { get; } = new ContactElectronicAddresses();
        public ContactTelephones Telephones { get; } = new ContactTelephones();
        public ContactPhysicalAddresses PhysicalAddresses { get; } = new ContactPhysicalAddresses();

        /// <summary>
        /// At most three EMAIL lines are kept, in order, and later ones are dropped. A third home
        /// or work TEL overwrites the second slot of that kind.
        /// </summary>
        internal MapiContact(string vcard)
        {
            List<ContactEmail> emails = new List<ContactEmail> { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 };
            foreach (string line in vcard.Replace("\r\n ", string.Empty).Replace("\n ", string.Empty).Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string[] name = line.Substring(0, colon).ToUpperInvariant().Split(';');
                string value = line.Substring(colon + 1).Trim();
                string types = string.Join(";", name.Skip(1));
                bool work = types.Contains("WORK");
                switch (name[0])
                {
                    case "FN":
                        NameInfo.DisplayName = value;
                        break;
                    case "ORG":
                        string[] org = value.Split(';');
                        ProfessionalInfo.CompanyName = org[0];
                        ProfessionalInfo.DepartmentName = org.Length > 1 ? org[1] : null;
                        break;
                    case "TITLE":
                        ProfessionalInfo.Title = value;
                        break;
                    case "URL":
                        PersonalInfo.BusinessHomePage = value;
                        break;
                    case "EMAIL":
                        ContactEmail email = emails.FirstOrDefault(e => e.EmailAddress == null);
                        if (email != null)
                            email.EmailAddress = value;
                        break;
                    case "TEL":
                        if (types.Contains("FAX"))
                            (work ? ElectronicAddresses.BusinessFax : ElectronicAddresses.HomeFax).FaxNumber = value;
                        else if (types.Contains("CELL"))
                            Telephones.MobileTelephoneNumber = value;
                        else if (work && Telephones.BusinessTelephoneNumber == null)
                            Telephones.BusinessTelephoneNumber = value;
                        else if (work)
                            Telephones.Business2TelephoneNumber = value;
                        else if (Telephones.HomeTelephoneNumber == null)
                            Telephones.HomeTelephoneNumber = value;
                        else
                            Telephones.Home2TelephoneNumber = value;
                        break;
                    case "ADR":
                        // ADR: post office box; extended address; street; city; region; postal code; country
                        string[] parts = (value + ";;;;;;").Split(';');
                        ContactAddress address = work ? PhysicalAddresses.WorkAddress : PhysicalAddresses.HomeAddress;
                        address.Street = parts[2];
                        address.City = parts[3];
                        address.StateOrProvince = parts[4];
                        address.PostalCode = parts[5];
                        address.Country = parts[6];
                        address.Address = string.Join(", ", parts.Skip(2).Take(5).Where(p => p != string.Empty));
                        break;
                }
            }
        }
    }
}
