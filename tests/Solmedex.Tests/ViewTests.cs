/*
 * Checks the view models' derived display values: a class's final salary, change notifications,
 * teacher name and open state; a cash payment's row color and icon by payment kind; and a branch
 * customer's full name.
 */
using System.Collections.Generic;
using Solmedex.Helpers;
using Solmedex.Model.Views;
using Xunit;

namespace Solmedex.Tests
{
    public class ViewTests
    {
        [Fact]
        public void ClassPriceStateAndTeacher()
        {
            // The expected final salary of 1050 equals 1000 minus the 150 discount plus the 200
            // stuffs price set below.
            var c = new Classes { Class_Salary = 1000, Class_Discount = 150, Teacher_FName = "Sara", Teacher_LName = "Ahmadi" };
            var changed = new List<string>();
            c.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            c.Stuffs_Price = 200;
            // Assigning the same value again must raise no further notifications, so exactly two
            // names are recorded.
            c.Stuffs_Price = 200;
            // Order matters: the Stuffs_Price notification is expected before Class_FinalSalary.
            Assert.Equal(new[] { "Stuffs_Price", "Class_FinalSalary" }, changed);
            Assert.Equal(1050, c.Class_FinalSalary);
            Assert.Equal("Sara Ahmadi", c.TeacherFullName);
            Assert.True(c.IsOpen);
            // The closed flag or the suspended flag alone is enough to make IsOpen false.
            Assert.False(new Classes { Class_Closed = true }.IsOpen);
            Assert.False(new Classes { Class_Suspend = true }.IsOpen);
        }

        [Fact]
        public void PaymentRowColorAndIcon()
        {
            var incoming = new CashPaymentCredit { Payment_Kind = 1 };
            var outgoing = new CashPaymentCredit { Payment_Kind = 2 };
            Assert.Equal(("Green", FontAwesomeIcon.ArrowRight), (incoming.Payment_Color, incoming.Payment_Icon));
            // The icon for Payment_Kind 2 is compared against a raw character string, not a
            // FontAwesomeIcon value.
            Assert.Equal(("Red", "\uf060"), (outgoing.Payment_Color, outgoing.Payment_Icon));
        }

        [Fact]
        public void CustomerFullName()
        {
            Assert.Equal("Ali Rezaei", new BranchCustomer { Customer_FName = "Ali", Customer_LName = "Rezaei" }.Customer_FullName);
        }
    }
}
