// Stand-in for Common.Foundation.Global.ConnectSDN (not served by a registry): the message
// description data holders with the fields the project sets and reads.
namespace Common.Foundation.Global.ConnectSDN
{
    public class MessageDescription
    {
        public OrganizationDescription organizationDescription;
    }

    public class OrganizationDescription
    {
        public string name;
        public string organizationId;
        public string clientNumber;
        public Contact contact;
    }

    public class Contact
    {
        public Address address;
        public string name1;
        public string name2;
        public string tel;
        public string fax;
        public string email;
        public string department;
    }

    public class Address
    {
        public string state;
        public string street;
        public string city;
        public string zipCode;
    }
}
