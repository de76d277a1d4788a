/*
 * Declares the fields of an internal Windows Forms class that derives from DRARINIXTabbedForm, and
 * nothing else: there are no methods, properties or constructors here. The first block holds
 * wizard state as ints, bools, a string, a BtnClickHandler and many object-typed values, and most
 * of them get a starting value from a field initializer. The second, much longer block holds
 * references to UltraTabPageControl pages and the controls shown on them: labels, link labels,
 * edit boxes, combo boxes, radio buttons, one check box, buttons, rich text boxes and picture
 * boxes. Those references carry no initial values.
 */
namespace DRARINIX.DocumentManager
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using DRARINIX.DRARINIXControls;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.UltraWinTabControl;

    internal partial class DRARINIXLicenseWizard : DRARINIX.EnSuiteUIUtility.DRARINIXTabbedForm
    {
        /// <summary>
        /// This part of the partial class holds only field state. Instance field initializers run
        /// before any constructor body, including the base DRARINIXWizard constructor. So the
        /// values below are what every other part of the class sees first, even code reached from
        /// the base constructor.
        /// </summary>
        private BtnClickHandler m_ButtonStep = null;
        /// <summary>
        /// The int values in this block are literal constants. No declaration links them to the tab
        /// page fields below, so adding, removing or reordering pages leaves these numbers
        /// unchanged.
        /// </summary>
        private int m_tabIndex = 1;
        /// <summary>
        /// Declared as object and starting null. Readers get null until it is set, and need a cast
        /// to use it as text.
        /// </summary>
        private object m_buttonString = null;
        /// <summary>
        /// Has no initializer, so it is null until assigned, unlike m_InterimRegID next to it.
        /// </summary>
        private object m_NewRegID;
        /// <summary>
        /// The static type is object, so an == test against this field compares references, not
        /// text. Two equal strings built at run time would not match; comparing by content needs
        /// Equals or a cast to string first.
        /// </summary>
        private object m_InterimRegID = "ZZZZ-ZZZZ-ZZZZ";
        /// <summary>
        /// Unlike m_ProductRegistrationDialogIndex, this field and m_QuoteContactIndex are typed
        /// int. So == compares their numbers directly and no unboxing cast is needed. An int field
        /// defaults to 0, so the initializer 2 is the only thing that sets this field apart from
        /// one that was never assigned.
        /// </summary>
        private int m_NewUserIndex = 2;
        /// <summary>
        /// As a non-const instance field, this value cannot be a case label in a switch statement,
        /// so code that branches on it needs if tests or a when clause. Each form instance gets its
        /// own copy starting at 40, and changing it on one instance leaves the others at 40.
        /// </summary>
        private int m_QuoteContactIndex = 40;
        /// <summary>
        /// These contact fields start as empty strings, not null, so reading one before anything is
        /// entered yields empty text. They are typed object, so calling string members needs a
        /// cast.
        /// </summary>
        private object m_newUserName = "";
        /// <summary>
        /// This field, m_newUserName, m_newUserPhNum and m_newUsermail all start from the same ""
        /// literal. C# interns string literals, so at start the four refer to one string instance
        /// and a reference == between any two of them is true. Once a string built at run time is
        /// assigned to one of them, that reference match no longer holds, even when the text is
        /// equal.
        /// </summary>
        private object m_newUserCompany = "";
        /// <summary>
        /// A plain (string) cast on this field throws InvalidCastException if a non-string value
        /// has been stored, while "as string" yields null instead. Pick one based on whether a
        /// wrong type should fail loudly.
        /// </summary>
        private object m_newUserPhNum = "";
        /// <summary>
        /// Because the type is object, a value type assigned here is boxed, and reading it back
        /// takes an unboxing cast to exactly that type.
        /// </summary>
        private object m_newUsermail = "";
        /// <summary>
        /// Unlike the contact fields around it, this starts null. Test for null before casting it
        /// or calling members on it.
        /// </summary>
        private object m_newUserSubPeriod = null;
        /// <summary>
        /// Starts as empty text, not null, unlike m_newUserSubPeriod just above and m_subPeriod
        /// below. A null test alone therefore cannot tell whether this field was ever set; an
        /// empty-string check is needed too.
        /// </summary>
        private object m_ProductInfoDetails = "";
        /// <summary>
        /// Both this field and m_paymentDetails start null, so the same null test applies before
        /// either is used.
        /// </summary>
        private object m_subPeriod = null;
        /// <summary>
        /// Its static type puts no limit on what is stored, so a reader must test the run-time
        /// type, for example with is or as, before treating the value as anything specific.
        /// </summary>
        private object m_paymentDetails = null;
        /// <summary>
        /// Starts as an empty string like the contact fields, so it is never null before first
        /// assignment.
        /// </summary>
        private object m_licenseMoveReason = "";
        /// <summary>
        /// These six ints, together with m_tabIndex (1), m_NewUserIndex (2), m_QuoteContactIndex
        /// (40) and the boxed m_ProductRegistrationDialogIndex (3), start at ten different numbers:
        /// 1, 2, 3, 16, 17, 20, 21, 23, 24 and 40. No two of them hold the same number at start,
        /// and each keeps its own value until assigned.
        /// </summary>
        private int m_demoExpiredIndex = 16;
        /// <summary>
        /// Starts one above m_demoExpiredIndex. The two are separate fields with nothing linking
        /// them, so changing one leaves the other unchanged.
        /// </summary>
        private int m_newReleasedIndex = 17;
        private int m_licenseMoveIndex = 20;
        /// <summary>
        /// Declared before m_existingCustomerIndex and m_subExpiredIndex, yet it holds a larger
        /// value: 24, against 21 and 23. The declaration order in this block does not follow
        /// numeric order, so code must not assume the fields are sorted.
        /// </summary>
        private int m_licenseMoveCase1Index = 24;
        private int m_existingCustomerIndex = 21;
        private int m_subExpiredIndex = 23;
        /// <summary>
        /// The flags in this group start with fixed defaults: m_bNewRegIDAvaliable, m_bStatusFlag
        /// and m_bNotifyIndex true, m_bIsNextRegInNotifyError false. Code that reads one before
        /// setting it acts on that default.
        /// </summary>
        private bool m_bNewRegIDAvaliable = true;
        /// <summary>
        /// Typed string and starting empty, so string members can be called on it without a null
        /// test as long as nothing assigns null.
        /// </summary>
        private string m_statusMessage = "";
        /// <summary>
        /// The initializer sets false, which is already the default for a bool field, so removing
        /// it would change nothing. Removing the true initializers on the flags around it would, by
        /// contrast, make them start false.
        /// </summary>
        private bool m_bIsNextRegInNotifyError = false;
        /// <summary>
        /// Without this initializer the flag would start false, reversing the starting value that
        /// any reader sees before the first assignment.
        /// </summary>
        private bool m_bStatusFlag = true;
        /// <summary>
        /// This holds a boxed int, not an int. Reading it takes an unboxing cast to exactly int:
        /// (long)m_ProductRegistrationDialogIndex throws InvalidCastException, while
        /// (long)(int)m_ProductRegistrationDialogIndex gives 3. An == test against another boxed 3
        /// compares references and is false; compare after unboxing or with Equals.
        /// </summary>
        private object m_ProductRegistrationDialogIndex = 3;
        /// <summary>
        /// Typed bool, unlike the int fields that share the Index ending. It holds only true or
        /// false and cannot be compared with or assigned from those numbers.
        /// </summary>
        private bool m_bNotifyIndex = true;

        /// <summary>
        /// Without an initializer this stays null until assigned, so any Dispose call on it needs a
        /// null test first.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// None of the control fields from here on has an initializer, so each is null until
        /// assigned, and access before that throws NullReferenceException. For the same reason
        /// their declaration order has no run-time effect, and reordering them changes nothing.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraTabPageControl ultraTabPageControl13;
        /// <summary>
        /// Content and header labels come in numbered pairs, and the number in each name matches an
        /// ultraTabPageControl field with the same number. The declarations themselves place no
        /// label on any page, so that match holds only by name.
        /// </summary>
        private DRARINIXLabel drarinixTabContentLabel1;
        private DRARINIXLabel drarinixTabHeaderLabel1;
        private DRARINIXLabel drarinixTabContentLabel2;
        private DRARINIXLabel drarinixTabHeaderLabel2;
        private DRARINIXLabel drarinixTabContentLabel3;
        private DRARINIXLabel drarinixTabHeaderLabel3;
        private DRARINIXLabel drarinixTabContentLabel4;
        private DRARINIXLabel drarinixTabHeaderLabel4;
        private DRARINIXLabel drarinixTabContentLabel5;
        private DRARINIXLabel drarinixTabHeaderLabel5;
        private DRARINIXLabel drarinixTabContentLabel6;
        private DRARINIXLabel drarinixTabHeaderLabel6;
        private DRARINIXLabel drarinixTabContentLabel7;
        private DRARINIXLabel drarinixTabHeaderLabel7;
        private DRARINIXLabel drarinixTabContentLabel8;
        private DRARINIXLabel drarinixTabHeaderLabel8;
        private DRARINIXLabel drarinixTabContentLabel9;
        private DRARINIXLabel drarinixTabHeaderLabel9;
        private DRARINIXLabel drarinixTabContentLabel10;
        private DRARINIXLabel drarinixTabHeaderLabel10;
        private DRARINIXLabel drarinixTabContentLabel11;
        private DRARINIXLabel drarinixTabHeaderLabel11;
        private DRARINIXLabel drarinixTabContentLabel12;
        private DRARINIXLabel drarinixTabHeaderLabel12;
        private DRARINIXLabel drarinixTabContentLabel13;
        private DRARINIXLabel drarinixTabHeaderLabel13;
        /// <summary>
        /// Fields named drarinixTabNLabelM follow the same naming link to page N. The second number
        /// runs with gaps (Tab1 has Label1 and Label3), so it cannot be used to count the labels on
        /// a page.
        /// </summary>
        private DRARINIXLabel drarinixTab1Label1;
        private DRARINIXLabel drarinixTab1Label3;
        private DRARINIXLabel drarinixTab3Label1;
        private DRARINIXLabel drarinixTab4Label1;
        /// <summary>
        /// In Windows Forms, checking a radio button unchecks only its siblings that share the same
        /// parent control. Declaring the field does not choose that parent, so how the radio
        /// buttons group together depends on where each is added.
        /// </summary>
        private DRARINIXRadioButton drarinixTab5RadioButton;
        private DRARINIXLabel drarinixTab5Label1;
        private DRARINIXLabel drarinixTab6Label1;
        private DRARINIXLabel drarinixTab7Label2;
        private DRARINIXLabel drarinixTab7Label1;
        private DRARINIXLabel drarinixTab8Label5;
        private DRARINIXLabel drarinixTab8Label3;
        private DRARINIXLabel drarinixTab8Label2;
        private DRARINIXLabel drarinixTab8Label1;
        private DRARINIXRadioButton drarinixTab8RadioButton;
        private DRARINIXLabel drarinixTab8Label4;
        private DRARINIXButton drarinixTab8Button1;
        private DRARINIXRadioButton drarinixTab9RadioButton;
        private DRARINIXLabel drarinixTab9Label1;
        private DRARINIXLabel drarinixTab10Label1;
        private DRARINIXLabel drarinixTab11Label1;
        private DRARINIXLabel drarinixTab11Label7;
        private DRARINIXLabel drarinixTab12Label1;
        private DRARINIXRichTextBox drarinixTab12RichTextBox1;
        private DRARINIXLabel drarinixTab13Label2;
        private DRARINIXLabel drarinixTab13Label1;
        /// <summary>
        /// Title labels are declared for 1 and 3 through 13 first, with 2 after them. Field order
        /// has no run-time effect, so this order changes nothing about layout or display.
        /// </summary>
        private DRARINIXLabel drarinixTitleLabel1;
        private DRARINIXLabel drarinixTitleLabel3;
        private DRARINIXLabel drarinixTitleLabel4;
        private DRARINIXLabel drarinixTitleLabel5;
        private DRARINIXLabel drarinixTitleLabel6;
        private DRARINIXLabel drarinixTitleLabel7;
        private DRARINIXLabel drarinixTitleLabel8;
        private DRARINIXLabel drarinixTitleLabel9;
        private DRARINIXLabel drarinixTitleLabel10;
        private DRARINIXLabel drarinixTitleLabel11;
        private DRARINIXLabel drarinixTitleLabel12;
        private DRARINIXLabel drarinixTitleLabel13;
        private DRARINIXLabel drarinixTitleLabel2;
        /// <summary>
        /// These three page link labels are typed DRARINIXLinkLabel, like most link labels in this
        /// class, so they share that type's members.
        /// </summary>
        private DRARINIXLinkLabel drarinixTab8LinkLabel1;
        private DRARINIXLinkLabel drarinixTab9LinkLabel1;
        private DRARINIXLinkLabel drarinixTab11LinkLabel1;
        /// <summary>
        /// Thirteen picture boxes are declared in a row here, numbered to match pages 1 to 13.
        /// Later picture boxes are declared inside each page's own group instead.
        /// </summary>
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private PictureBox pictureBox10;
        private PictureBox pictureBox11;
        private PictureBox pictureBox12;
        private PictureBox pictureBox13;
        /// <summary>
        /// From page 14 on, each page's fields are grouped together: the page, its content and
        /// header labels, its picture box and title label, then controls specific to that page. The
        /// order inside a group varies from page to page.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl14;
        private DRARINIXLabel drarinixTabContentLabel14;
        private DRARINIXLabel drarinixTabHeaderLabel14;
        private PictureBox pictureBox14;
        private DRARINIXLabel drarinixTitleLabel14;
        private DRARINIXLabel drarinixTab14Label2;
        private DRARINIXLabel drarinixTab14Label1;
        private DRARINIXRadioButton drarinixTab14RadioButton;
        private DRARINIXLinkLabel drarinixTab14LinkLabel2;
        private DRARINIXLabel drarinixTab14Label4;
        private DRARINIXLabel drarinixTab14Label6;
        private DRARINIXLabel drarinixTab14Label5;
        private DRARINIXLabel drarinixTab14Label7;
        private UltraTabPageControl ultraTabPageControl15;
        private DRARINIXLabel drarinixTabContentLabel15;
        private DRARINIXRadioButton drarinixTab15RadioButton;
        private DRARINIXLabel drarinixTabHeaderLabel15;
        private PictureBox pictureBox15;
        private DRARINIXLabel drarinixTitleLabel15;
        private UltraTabPageControl ultraTabPageControl16;
        private DRARINIXLabel drarinixTabContentLabel16;
        private DRARINIXLabel drarinixTab16Label1;
        private DRARINIXLabel drarinixTabHeaderLabel16;
        private PictureBox pictureBox16;
        private DRARINIXLabel drarinixTitleLabel16;
        private DRARINIXLabel drarinixTab16Label3;
        private DRARINIXLabel drarinixTab16Label4;
        private DRARINIXLabel drarinixTab16Label2;
        private DRARINIXLabel drarinixTab16Label10;
        private DRARINIXLabel drarinixTab16Label6;
        private DRARINIXLabel drarinixTab16Label5;
        /// <summary>
        /// These four edit boxes are typed DRARINIXEditBox, while m_newUserName, m_newUserCompany,
        /// m_newUserPhNum and m_newUsermail above are typed object. Nothing in the declarations
        /// copies text from one set to the other.
        /// </summary>
        private DRARINIXEditBox drarinixTab16TelEditBox;
        private DRARINIXEditBox drarinixTab16CompanyEditBox;
        private DRARINIXEditBox drarinixTab16EmailEditBox;
        private DRARINIXEditBox drarinixTab16NameEditBox;
        private UltraTabPageControl ultraTabPageControl17;
        private DRARINIXLabel drarinixTabContentLabel17;
        private DRARINIXLabel drarinixTab17Label2;
        private DRARINIXLabel drarinixTab17Label1;
        private DRARINIXLabel drarinixTabHeaderLabel17;
        private PictureBox pictureBox17;
        private DRARINIXLabel drarinixTitleLabel17;
        private UltraTabPageControl ultraTabPageControl18;
        private DRARINIXLabel drarinixTabContentLabel18;
        private DRARINIXRichTextBox drarinixTab18RichTextBox1;
        private DRARINIXLabel drarinixTab18Label1;
        private DRARINIXLabel drarinixTabHeaderLabel18;
        private PictureBox pictureBox18;
        private DRARINIXLabel drarinixTitleLabel18;
        private UltraTabPageControl ultraTabPageControl19;
        private DRARINIXLabel drarinixTabContentLabel19;
        private DRARINIXRadioButton drarinixTab19RadioButton;
        private DRARINIXLabel drarinixTab19Label1;
        private DRARINIXLabel drarinixTabHeaderLabel19;
        private PictureBox pictureBox19;
        private DRARINIXLabel drarinixTitleLabel19;
        private UltraTabPageControl ultraTabPageControl20;
        private DRARINIXLabel drarinixTabContentLabel20;
        private DRARINIXLinkLabel drarinixTab20LinkLabel1;
        private DRARINIXRadioButton drarinixTab20RadioButton;
        private DRARINIXLabel drarinixTab20Label1;
        private DRARINIXLabel drarinixTabHeaderLabel20;
        private PictureBox pictureBox20;
        private DRARINIXLabel drarinixTitleLabel20;
        private UltraTabPageControl ultraTabPageControl21;
        private DRARINIXLabel drarinixTabContentLabel21;
        private DRARINIXLabel drarinixTab21Label1;
        private DRARINIXLabel drarinixTabHeaderLabel21;
        private PictureBox pictureBox21;
        private DRARINIXLabel drarinixTitleLabel21;
        private UltraTabPageControl ultraTabPageControl22;
        private DRARINIXLabel drarinixTabContentLabel22;
        private DRARINIXLabel drarinixTab22Label1;
        private DRARINIXLabel drarinixTabHeaderLabel22;
        private PictureBox pictureBox22;
        private DRARINIXLabel drarinixTitleLabel22;
        private UltraTabPageControl ultraTabPageControl23;
        private DRARINIXLabel drarinixTabContentLabel23;
        private DRARINIXRichTextBox drarinixTab23RichTextBox;
        private DRARINIXLabel drarinixTab23Label1;
        private DRARINIXLabel drarinixTabHeaderLabel23;
        private PictureBox pictureBox23;
        private DRARINIXLabel drarinixTitleLabel23;
        /// <summary>
        /// Pages 24 through 32 are declared as a run of nine fields here. Their labels, picture
        /// boxes and other controls follow afterward in page order.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl24;
        private UltraTabPageControl ultraTabPageControl25;
        private UltraTabPageControl ultraTabPageControl26;
        private UltraTabPageControl ultraTabPageControl27;
        private UltraTabPageControl ultraTabPageControl28;
        private UltraTabPageControl ultraTabPageControl29;
        private UltraTabPageControl ultraTabPageControl30;
        private UltraTabPageControl ultraTabPageControl31;
        private UltraTabPageControl ultraTabPageControl32;
        private DRARINIXLabel drarinixTabContentLabel24;
        private DRARINIXLabel drarinixTab24Label7;
        /// <summary>
        /// Fields with ExpiredDate or ExpireDate in their names are plain DRARINIXLabel, not a date
        /// type. Any date they show is text, so reading one back as a date needs parsing.
        /// </summary>
        private DRARINIXLabel drarinixTab24ExpiredDateLabel;
        private DRARINIXLabel drarinixTab24Label2;
        private DRARINIXLabel drarinixTab24Label1;
        private DRARINIXLabel drarinixTabHeaderLabel24;
        private PictureBox pictureBox24;
        private DRARINIXLabel drarinixTitleLabel24;
        /// <summary>
        /// The only DRARINIXCheckBox among these fields. Its checked state is separate from the
        /// radio buttons declared around it.
        /// </summary>
        private DRARINIXCheckBox drarinixTab24CheckBox;
        private DRARINIXLabel drarinixTabContentLabel25;
        private DRARINIXRichTextBox drarinixTab25RichTextBox;
        private DRARINIXLabel drarinixTabHeaderLabel25;
        private PictureBox pictureBox25;
        private DRARINIXLabel drarinixTitleLabel25;
        private DRARINIXLabel drarinixTab25Label6;
        private DRARINIXLabel drarinixTab25Label5;
        private DRARINIXLabel drarinixTabContentLabel26;
        private DRARINIXLabel drarinixTab26Label2;
        private DRARINIXLabel drarinixTab26Label1;
        private DRARINIXLabel drarinixTabHeaderLabel26;
        private PictureBox pictureBox26;
        private DRARINIXLabel drarinixTitleLabel26;
        /// <summary>
        /// Three separate edit boxes carry RegID or RegistrationID in their names: this one,
        /// drarinixTab30RegIDEditBox and drarinixRegistrationIDEditBox. Nothing declared here links
        /// their text to one another.
        /// </summary>
        private DRARINIXEditBox drarinixTab27RegIDEditBox;
        private DRARINIXLabel drarinixTabContentLabel27;
        private DRARINIXLabel drarinixTab27Label1;
        private DRARINIXLabel drarinixTabHeaderLabel27;
        private PictureBox pictureBox27;
        private DRARINIXLabel drarinixTitleLabel27;
        private DRARINIXLabel drarinixTabContentLabel28;
        private DRARINIXLabel drarinixTab28ExpireDateLabel;
        private DRARINIXLabel drarinixTab28Label1;
        private DRARINIXLabel drarinixTabHeaderLabel28;
        private PictureBox pictureBox28;
        private DRARINIXLabel drarinixTitleLabel28;
        private DRARINIXLabel drarinixTabContentLabel29;
        private DRARINIXLabel drarinixTab29Label2;
        private DRARINIXLabel drarinixTab29Label1;
        private DRARINIXLabel drarinixTabHeaderLabel29;
        private PictureBox pictureBox29;
        private DRARINIXLabel drarinixTitleLabel29;
        private DRARINIXLabel drarinixTabContentLabel30;
        private DRARINIXLabel drarinixTab30Label2;
        private DRARINIXLabel drarinixTab30Label1;
        private DRARINIXLabel drarinixTabHeaderLabel30;
        private PictureBox pictureBox30;
        private DRARINIXLabel drarinixTitleLabel30;
        private DRARINIXEditBox drarinixTab30RegIDEditBox;
        private DRARINIXLabel drarinixTabContentLabel31;
        private DRARINIXLabel drarinixTab31ExpiredDateLabel;
        private DRARINIXLabel drarinixTab31Label3;
        private DRARINIXLabel drarinixTab31Label4;
        private DRARINIXLabel drarinixTab31Label2;
        private DRARINIXLabel drarinixTab31Label1;
        private DRARINIXLabel drarinixTabHeaderLabel31;
        private PictureBox pictureBox31;
        private DRARINIXLabel drarinixTitleLabel31;
        private DRARINIXRadioButton drarinixTab31RadioButton;
        private DRARINIXLabel drarinixTabContentLabel32;
        private DRARINIXLabel drarinixTab32Label2;
        private DRARINIXLabel drarinixTab32Label1;
        private DRARINIXLabel drarinixTabHeaderLabel32;
        private PictureBox pictureBox32;
        private DRARINIXLabel drarinixTitleLabel32;
        private DRARINIXLabel drarinixTab4RegistrationIDLabel;
        private DRARINIXLabel drarinixThreadLabel1;
        private DRARINIXLabel drarinixThreadLabel2;
        private UltraTabPageControl ultraTabPageControl33;
        private DRARINIXLabel drarinixTabContentLabel33;
        /// <summary>
        /// From here many labels carry only a running number, such as drarinixLabel113, with no
        /// page number in the name, so the name alone does not show which page holds them.
        /// </summary>
        private DRARINIXLabel drarinixLabel113;
        private DRARINIXLabel drarinixLabel115;
        private DRARINIXLabel drarinixTabHeaderLabel33;
        private PictureBox pictureBox33;
        private DRARINIXLabel drarinixTitleLabel33;
        private UltraTabPageControl ultraTabPageControl34;
        private DRARINIXLabel drarinixLabel108;
        private DRARINIXLabel drarinixTabContentLabel34;
        private DRARINIXLabel drarinixLabel129;
        private DRARINIXLabel drarinixTabHeaderLabel34;
        private PictureBox pictureBox34;
        private DRARINIXLabel drarinixTitleLabel34;
        private UltraTabPageControl ultraTabPageControl35;
        private DRARINIXLabel drarinixTabContentLabel35;
        private DRARINIXLabel drarinixTab35ExpireDateLabel;
        private DRARINIXLabel drarinixLabel142;
        private DRARINIXLabel drarinixTabHeaderLabel35;
        private PictureBox pictureBox35;
        private DRARINIXLabel drarinixTitleLabel35;
        private UltraTabPageControl ultraTabPageControl36;
        private DRARINIXLabel drarinixTabContentLabel36;
        private DRARINIXLabel drarinixTab36ExpireDateLabel;
        private DRARINIXLabel drarinixLabel159;
        private DRARINIXLabel drarinixTabHeaderLabel36;
        private PictureBox pictureBox36;
        private DRARINIXLabel drarinixTitleLabel36;
        private UltraTabPageControl ultraTabPageControl37;
        private DRARINIXLabel drarinixTabContentLabel37;
        private DRARINIXLabel drarinixLabel170;
        private DRARINIXLabel drarinixLabel171;
        private DRARINIXLabel drarinixLabel172;
        private DRARINIXLabel drarinixLabel173;
        private DRARINIXLabel drarinixLabel174;
        private DRARINIXLabel drarinixTabHeaderLabel37;
        private PictureBox pictureBox37;
        private DRARINIXLabel drarinixTitleLabel37;
        /// <summary>
        /// Pages 38 and 39 are declared side by side, and the controls for both follow. Only the
        /// numbers in the names show which control belongs to which page.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl38;
        private UltraTabPageControl ultraTabPageControl39;
        private DRARINIXLabel drarinixTabContentLabel38;
        private DRARINIXRichTextBox drarinixTab38RichTextBox;
        private DRARINIXLabel drarinixLabel183;
        private DRARINIXLabel drarinixLabel184;
        private DRARINIXLabel drarinixLabel186;
        private DRARINIXLabel drarinixTabHeaderLabel38;
        private PictureBox pictureBox38;
        private DRARINIXLabel drarinixTitleLabel38;
        private DRARINIXLabel drarinixTabContentLabel39;
        private DRARINIXLabel drarinixTabHeaderLabel39;
        private PictureBox pictureBox39;
        private DRARINIXLabel drarinixTitleLabel39;
        private UltraTabPageControl ultraTabPageControl40;
        private DRARINIXLabel drarinixTabContentLabel40;
        private DRARINIXLabel drarinixTab40NotifyErrorLabel19;
        private DRARINIXLabel drarinixTabHeaderLabel40;
        private PictureBox pictureBox40;
        private DRARINIXLabel drarinixTitleLabel40;
        private UltraTabPageControl ultraTabPageControl41;
        private DRARINIXLabel drarinixTabContentLabel41;
        private DRARINIXRadioButton drarinixTab41RadioButton;
        private DRARINIXLabel drarinixTab41ExpiredDateLabel;
        private DRARINIXLabel drarinixLabel219;
        private DRARINIXLabel drarinixTabHeaderLabel41;
        private PictureBox pictureBox41;
        private DRARINIXLabel drarinixTitleLabel41;
        private UltraTabPageControl ultraTabPageControl42;
        private DRARINIXLabel drarinixTabContentLabel42;
        private DRARINIXButton drarinixCloseLicenseButton;
        private DRARINIXLabel drarinixLicNotifyLabel;
        private DRARINIXLabel drarinixLicenseMoveTermsLabel;
        private DRARINIXLabel drarinixLicenseLabel;
        private DRARINIXEditBox drarinixRegistrationIDEditBox;
        private DRARINIXComboBox drarinixTab16ComboBox;
        private DRARINIXComboBox drarinixTab25ComboBox;
        private UltraTabPageControl ultraTabPageControl43;
        /// <summary>
        /// The content and header labels for page 43, and the header label for page 44, leave Tab
        /// out of the usual name. A search for drarinixTabContentLabel or drarinixTabHeaderLabel
        /// therefore does not find them.
        /// </summary>
        private DRARINIXLabel drarinixContentLabel43;
        private DRARINIXLabel drarinixLabel15;
        private DRARINIXLabel drarinixLabel16;
        private DRARINIXLabel drarinixLabel17;
        private DRARINIXLabel drarinixLabel18;
        private DRARINIXLabel drarinixHeaderLabel43;
        private PictureBox pictureBox43;
        private DRARINIXLabel drarinixTitleLabel43;
        private UltraTabPageControl ultraTabPageControl44;
        private DRARINIXLabel drarinixLabel8;
        private DRARINIXRichTextBox drarinixRichTextBox1;
        private DRARINIXLabel drarinixLabel12;
        private DRARINIXLabel drarinixHeaderLabel44;
        private PictureBox pictureBox44;
        private DRARINIXLabel drarinixTitleLabel44;
        private DRARINIXLabel drarinixLabel21;
        private UltraTabPageControl ultraTabPageControl45;
        private DRARINIXLabel drarinixLabel27;
        private DRARINIXLabel drarinixLabel26;
        private DRARINIXLabel drarinixRegIDLabel;
        private DRARINIXLabel drarinixEMailIDLabel;
        private DRARINIXLinkLabel drarinixLinkLabel7;
        private DRARINIXLabel drarinixLabel31;
        private DRARINIXLabel drarinixLabel30;
        private DRARINIXLabel drarinixLabel33;
        private DRARINIXLabel drarinixLabel32;
        /// <summary>
        /// drarinixButton1, 2 and 3 are declared out of numeric order. Field order sets neither tab
        /// order nor layout; in Windows Forms those come from the controls' TabIndex and position
        /// properties.
        /// </summary>
        private DRARINIXButton drarinixButton2;
        private DRARINIXButton drarinixButton1;
        private DRARINIXLabel drarinixLabel37;
        private DRARINIXLabel drarinixLabel42;
        private DRARINIXLabel drarinixLabel43;
        private DRARINIXLabel drarinixLabel49;
        private DRARINIXButton drarinixButton3;
        private DRARINIXLabel drarinixLabel50;
        private DRARINIXLabel drarinixLabel44;
        private DRARINIXLabel drarinixResolveLabel;
        private DRARINIXLabel drarinixReasonLabel;
        private DRARINIXLabel drarinixLabel56;
        /// <summary>
        /// From page 45 on, picture box numbers no longer match page numbers. drarinixTitleLabel45
        /// is declared with pictureBox42, and titles 46 to 49 each sit with the picture box
        /// numbered one below, pictureBox45 through pictureBox48.
        /// </summary>
        private PictureBox pictureBox42;
        private DRARINIXLabel drarinixTitleLabel45;
        private DRARINIXRadioButton drarinixRadioButton1;
        private UltraTabPageControl ultraTabPageControl46;
        private DRARINIXRadioButton drarinixRadioButton2;
        private DRARINIXLabel drarinixLabel52;
        private DRARINIXLabel drarinixLabel53;
        private DRARINIXLabel drarinixLabel54;
        private PictureBox pictureBox45;
        private DRARINIXLabel drarinixTitleLabel46;
        private UltraTabPageControl ultraTabPageControl47;
        private DRARINIXLinkLabel drarinixLinkLabel34;
        private DRARINIXLabel drarinixLabel48;
        private DRARINIXLabel drarinixLabel94;
        private DRARINIXLabel drarinixLabel95;
        private DRARINIXLabel drarinixLabel96;
        private PictureBox pictureBox46;
        private DRARINIXLabel drarinixTitleLabel47;
        /// <summary>
        /// Pages 48 and 49 are declared as a pair. The pictureBox47 and pictureBox48 groups after
        /// them go with title labels 48 and 49.
        /// </summary>
        private UltraTabPageControl ultraTabPageControl48;
        private UltraTabPageControl ultraTabPageControl49;
        private DRARINIXLabel drarinixLabel97;
        private DRARINIXLabel drarinixLabel102;
        private DRARINIXLabel drarinixLabel103;
        private PictureBox pictureBox47;
        private DRARINIXLabel drarinixTitleLabel48;
        private DRARINIXLabel drarinixLabel100;
        private DRARINIXLabel drarinixRequestCompletedLabel;
        private DRARINIXLabel drarinixLabel104;
        private PictureBox pictureBox48;
        private DRARINIXLabel drarinixTitleLabel49;
        private UltraTabPageControl ultraTabPageControl50;
        /// <summary>
        /// The numbered link labels from here are declared in no numeric order, so a field's number
        /// says nothing about where it is declared or shown.
        /// </summary>
        private DRARINIXLinkLabel drarinixLinkLabel33;
        private DRARINIXLinkLabel drarinixLinkLabel35;
        private DRARINIXLinkLabel drarinixLinkLabel39;
        private DRARINIXLinkLabel drarinixLinkLabel32;
        private DRARINIXLinkLabel drarinixLinkLabel31;
        private DRARINIXLinkLabel drarinixLinkLabel30;
        private DRARINIXLinkLabel drarinixLinkLabel29;
        private DRARINIXLinkLabel drarinixLinkLabel40;
        private DRARINIXLinkLabel drarinixLinkLabel28;
        private DRARINIXLinkLabel drarinixLinkLabel27;
        private DRARINIXLinkLabel drarinixLinkLabel26;
        private DRARINIXLinkLabel drarinixLinkLabel25;
        private DRARINIXLinkLabel drarinixLinkLabel24;
        private DRARINIXLinkLabel drarinixLinkLabel23;
        private DRARINIXLinkLabel drarinixLinkLabel22;
        private DRARINIXLinkLabel drarinixLinkLabel21;
        private DRARINIXLinkLabel drarinixLinkLabel20;
        private DRARINIXLinkLabel drarinixLinkLabel19;
        private DRARINIXLinkLabel drarinixLinkLabel5;
        private DRARINIXLinkLabel drarinixLinkLabel41;
        private DRARINIXLinkLabel drarinixLinkLabel2;
        private DRARINIXLinkLabel drarinixLinkLabel36;
        private DRARINIXLinkLabel drarinixLinkLabel18;
        private DRARINIXLinkLabel drarinixLinkLabel17;
        private DRARINIXLinkLabel drarinixLinkLabel16;
        private DRARINIXLinkLabel drarinixLinkLabel15;
        private DRARINIXLinkLabel drarinixLinkLabel42;
        private DRARINIXLinkLabel drarinixLinkLabel3;
        private DRARINIXLinkLabel drarinixLinkLabel14;
        private DRARINIXLinkLabel drarinixLinkLabel9;
        private DRARINIXLinkLabel drarinixLinkLabel13;
        private DRARINIXLinkLabel drarinixLinkLabel12;
        private DRARINIXLinkLabel drarinixLinkLabel43;
        private DRARINIXLinkLabel drarinixLinkLabel11;
        private DRARINIXLinkLabel drarinixLinkLabel10;
        private DRARINIXLinkLabel drarinixLinkLabel1;
        private DRARINIXLinkLabel drarinixLinkLabel8;
        private DRARINIXLinkLabel drarinixLinkLabel6;
        private DRARINIXLinkLabel drarinixLinkLabel37;
        private DRARINIXLinkLabel drarinixLinkLabel38;
        /// <summary>
        /// These two link labels put Tab and the page number at the end of the name rather than
        /// right after drarinix. A search by the drarinixTabN prefix misses them.
        /// </summary>
        private DRARINIXLinkLabel drarinixLinkLabelTab2;
        private DRARINIXLinkLabel drarinixLinkLabelTab15;
        private DRARINIXLinkLabel drarinixLinkLabel44;
        private DRARINIXLinkLabel drarinixLinkLabel45;
        /// <summary>
        /// These two use the Infragistics label type directly rather than DRARINIXLinkLabel. Code
        /// that handles link labels through a DRARINIXLinkLabel variable or collection cannot hold
        /// them, so they need their own handling.
        /// </summary>
        private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel2;
        /// <summary>
        /// Each of these link labels carries its page number after Tab. Some pages have two, such
        /// as page 12 with drarinixTab12noteLinkLabel and page 30 with drarinixTab30LinkLabel2.
        /// </summary>
        private DRARINIXLinkLabel drarinixTab4LinkLabel;
        private DRARINIXLinkLabel drarinixTab6LinkLabel;
        private DRARINIXLinkLabel drarinixTab10LinkLabel;
        private DRARINIXLinkLabel drarinixTab11LinkLabel;
        private DRARINIXLinkLabel drarinixTab12LinkLabel;
        private DRARINIXLinkLabel drarinixTab12noteLinkLabel;
        private DRARINIXLinkLabel drarinixTab16LinkLabel;
        private DRARINIXLinkLabel drarinixTab18LinkLabel;
        private DRARINIXLinkLabel ccelicTab21LinkLabel;
        private DRARINIXLinkLabel drarinixTab22LinkLabel;
        private DRARINIXLinkLabel drarinixTab24LinkLabel;
        /// <summary>
        /// Sits among the page-named link labels but carries only a running number, so its name
        /// does not show which page it belongs to.
        /// </summary>
        private DRARINIXLinkLabel drarinixLinkLabel46;
        private DRARINIXLinkLabel drarinixTab25noteLinkLabel;
        private DRARINIXLinkLabel drarinixTab28LinkLabel;
        private DRARINIXLinkLabel drarinixTab29LinkLabel;
        private DRARINIXLinkLabel drarinixTab30LinkLabel;
        private DRARINIXLinkLabel drarinixTab33LinkLabel;
        /// <summary>
        /// Declared after drarinixTab33LinkLabel although its name carries page 30. Declaration
        /// order has no run-time effect.
        /// </summary>
        private DRARINIXLinkLabel drarinixTab30LinkLabel2;
        private DRARINIXLinkLabel drarinixTab34LinkLabel;
        private DRARINIXLinkLabel drarinixTab35LinkLabel;
        private DRARINIXLinkLabel drarinixTab36LinkLabel;
        private DRARINIXLinkLabel drarinixTab41LinkLabel;
        private DRARINIXLinkLabel drarinixTab43LinkLabel;
        private DRARINIXLinkLabel drarinixTab44LinkLabel;
        private DRARINIXLinkLabel drarinixTab47LinkLabel;
        /// <summary>
        /// These two labels and ccelicTab21LinkLabel above do not carry the drarinix prefix.
        /// Searches or lookups by that prefix miss them.
        /// </summary>
        private DRARINIXLabel lblPostDateRId;
        private DRARINIXLabel ccelblMLStatus;
        /// <summary>
        /// Declared last even though their numbers are low. Declaration order has no run-time
        /// effect, so new fields can go anywhere in the class.
        /// </summary>
        private DRARINIXLinkLabel drarinixLinkLabel4;
        /// <summary>
        /// A plain DRARINIXLabel, not a DRARINIXLinkLabel like the field above it, so it lacks any
        /// link-specific members that type adds.
        /// </summary>
        private DRARINIXLabel drarinixLabel2;
    }
}
