// Stand-in for the Aspose.Email library (see README.md): mail messages, parsed and written as
// MIME by MimeKit, and written as Outlook .msg files by MsgKit.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.Text;

namespace Aspose.Email.Mail
{
    public class EmlLoadOptions
    {
    }

    public enum AppointmentSaveFormat
    {
        Ics
    }

    public class SaveOptions
    {
        internal enum Format
        {
            Eml,
            MsgUnicode,
            Html,
            Mhtml
        }

        internal readonly Format format;

        private SaveOptions(Format format)
        {
            this.format = format;
        }

        /// <summary>
        /// Only these four fixed presets exist here and none can be adjusted, whereas Aspose's save
        /// options carry settable properties.
        /// </summary>
        public static readonly SaveOptions DefaultEml = new SaveOptions(Format.Eml);
        public static readonly SaveOptions DefaultMsgUnicode = new SaveOptions(Format.MsgUnicode);
        public static readonly SaveOptions DefaultHtml = new SaveOptions(Format.Html);
        public static readonly SaveOptions DefaultMhtml = new SaveOptions(Format.Mhtml);
    }

    public class MailAddress
    {
        internal MailAddress(MailboxAddress mailbox)
        {
            Address = mailbox.Address ?? string.Empty;
            DisplayName = mailbox.Name ?? string.Empty;
        }

        public string Address { get; }
        public string DisplayName { get; }

        internal static MailAddress Of(MailboxAddress mailbox)
        {
            return mailbox == null ? null : new MailAddress(mailbox);
        }

        public override string ToString()
        {
            return DisplayName == string.Empty ? Address : DisplayName + " <" + Address + ">";
        }
    }

    public class MailAddressCollection : List<MailAddress>
    {
        public override string ToString()
        {
            return string.Join(", ", this);
        }
    }

    public class HeaderCollection
    {
        private readonly HeaderList headers;

        internal HeaderCollection(HeaderList headers)
        {
            this.headers = headers;
        }

        public string this[string name]
        {
            get { return headers[name]; }
        }

        public override string ToString()
        {
            return string.Concat(headers.Select(h => h.Field + ": " + h.Value + "\r\n"));
        }
    }

    public class MailMessage
    {
        internal readonly MimeMessage Mime;

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        /// <summary>
        /// The options are ignored and MimeKit parses the file with its defaults, whereas Aspose
        /// applies the given load options.
        /// </summary>
        public static MailMessage Load(string fileName, EmlLoadOptions options)
        {
            return new MailMessage(MimeMessage.Load(fileName));
        }

        public string Subject => Mime.Subject;
        public MailAddress From => MailAddress.Of(Mime.From.Mailboxes.FirstOrDefault());
        public MailAddress Sender => MailAddress.Of(Mime.Sender);
        public HeaderCollection Headers => new HeaderCollection(Mime.Headers);

        public MailAddressCollection To
        {
            get
            {
                MailAddressCollection to = new MailAddressCollection();
                to.AddRange(Mime.To.Mailboxes.Select(MailAddress.Of));
                return to;
            }
        }

        /// <summary>The HTML part, or else the text body turned into HTML.</summary>
        public string HtmlBody => Mime.HtmlBody ?? new TextToHtml().Convert(Mime.TextBody ?? string.Empty);

        /// <summary>The HTML part as plain text, or else the text body.</summary>
        public string HtmlBodyText => Mime.HtmlBody == null ? Mime.TextBody ?? string.Empty : HtmlToText(Mime.HtmlBody);

        public string Body => Mime.TextBody ?? HtmlBodyText;

        private static string HtmlToText(string html)
        {
            StringBuilder text = new StringBuilder();
            HtmlTokenizer tokenizer = new HtmlTokenizer(new StringReader(html));
            while (tokenizer.ReadNextToken(out HtmlToken token))
            {
                if (token is HtmlDataToken data && token.Kind == HtmlTokenKind.Data)
                    text.Append(data.Data);
                else if (token is HtmlTagToken tag && (tag.Id == HtmlTagId.Br || tag.Id == HtmlTagId.P || tag.Id == HtmlTagId.Div))
                    text.AppendLine();
            }
            return text.ToString();
        }

        public void Save(string fileName, SaveOptions options)
        {
            switch (options.format)
            {
                case SaveOptions.Format.MsgUnicode:
                    SaveMsg(Mime, fileName);
                    break;
                case SaveOptions.Format.Html:
                    File.WriteAllText(fileName, HtmlBody);
                    break;
                case SaveOptions.Format.Mhtml:
                    MimeMessage page = new MimeMessage();
                    page.From.AddRange(Mime.From);
                    page.To.AddRange(Mime.To);
                    page.Subject = Mime.Subject;
                    page.Date = Mime.Date;
                    page.Body = new TextPart(TextFormat.Html) { Text = HtmlBody };
                    page.WriteTo(fileName);
                    break;
                default:
                    Mime.WriteTo(fileName);
                    break;
            }
        }

        internal static void SaveMsg(MimeMessage mime, string fileName)
        {
            using (MemoryStream eml = new MemoryStream())
            using (FileStream msg = File.Create(fileName))
            {
                mime.WriteTo(eml);
                eml.Position = 0;
                MsgKit.Converter.ConvertEmlToMsg(eml, msg);
            }
        }
    }
}
