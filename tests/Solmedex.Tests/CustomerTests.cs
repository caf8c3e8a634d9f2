/*
 * Calls ApiCustomer against the shared server and checks the results against the seeded data file.
 * Several tests write data (phones, education history, attachments, attendance, payment
 * confirmation). The server state lives as long as the fixture, so these writes are seen by any
 * later test in the collection. Where a test adds a row, it usually removes it again or uses
 * customer 20, so the seeded values that other tests read for customer 10 stay as they were.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Solmedex.Model.Tables;
using Solmedex.Model.Views;
using Solmedex.Services;
using Xunit;

namespace Solmedex.Tests
{
    [Collection("api")]
    public class CustomerTests
    {
        const string T = ApiFixture.Token;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh client. Only
        /// the server data is shared.
        /// </summary>
        readonly ApiCustomer api = new ApiCustomer();

        [Fact]
        public async Task Profile()
        {
            var customer = await api.SelectCustomerAsync(20, T);
            Assert.Equal("Sara", customer.Customer_FName);
            customer.Customer_Mobile = "09120000000";
            // The update call returns the customer id as text, here "20".
            Assert.Equal("20", await api.UpdateCustomerAsync("20", "1", customer, T));
            await api.UpdateCustomerPicAsync("20", "sara & ali.jpg", T);
            customer = await api.SelectCustomerAsync(20, T);
            Assert.Equal(("09120000000", "sara & ali.jpg"), (customer.Customer_Mobile, customer.Customer_Picture));
            Assert.Null(await api.SelectCustomerAsync(99, T));
            Assert.True(await api.isCustomerTeacherAsync("1", "20", T));
            Assert.False(await api.isCustomerTeacherAsync("1", "10", T));
            // Credit comes back as a string, not a number.
            Assert.Equal("500000", await api.GetCustomerCreditAsync("10", "1", T));
        }

        [Fact]
        public async Task CompaniesAndBranches()
        {
            var companies = await api.SelectCustomerCompanyAsync("6f1c2a9e-3b4d-4e5f-8a7b-1c2d3e4f5a6b", T);
            Assert.Equal("Solmedex Academy", Assert.Single(companies).Company_Name);
            // Assert.Equal compares the sequences in order, so the branches must arrive as 1 then
            // 2.
            Assert.Equal(new long[] { 1, 2 }, (await api.SelectAllCustomerBranchAsync("0012345678", 1, T)).Select(b => b.Branch_ID));
            Assert.Empty(await api.SelectAllCustomerBranchAsync("0012345678", 2, T));
            Assert.Equal(2, (await api.SelectAllCustomerBranchWithKindAsync("0012345678", 1, T)).Count);
            Assert.Equal("North", Assert.Single(await api.SelectAllCustomerBranchWithKindAsync("0012345678", 1, T, "2")).Branch_Name);
        }

        [Fact]
        public async Task Phones()
        {
            Assert.Equal(30, Assert.Single(await api.SelectAllCustomerPhoneAsync("10", T)).CustomerPhoneRel_ID);
            var id = await api.SaveCustomerPhoneAsync("10", new CustomerPhone { CustomerPhoneRel_Number = "09131112222" }, T);
            Assert.Equal(2, (await api.SelectAllCustomerPhoneAsync("10", T)).Count);
            var phone = await api.SelectCustomerPhoneAsync(id, T);
            Assert.Equal((10, "09131112222"), (phone.CustomerPhoneRel_Customer_Ref, phone.CustomerPhoneRel_Number));
            await api.DeleteCustomerPhoneAsync(id, T);
            Assert.Single(await api.SelectAllCustomerPhoneAsync("10", T));
        }

        [Fact]
        public async Task EducationHistory()
        {
            var history = new Pub_EducationHistory { EducationHistory_Customer_Ref = 20, EducationHistory_University = "Shiraz University" };
            // A record with ID 0 is inserted, and the new id comes back as text and is stored on
            // the object.
            history.EducationHistory_ID = long.Parse(await api.SaveEducationHistoryAsync(history, T));
            history.EducationHistory_University = "Isfahan University";
            Assert.Equal(history.EducationHistory_ID.ToString(), await api.SaveEducationHistoryAsync(history, T));
            Assert.Equal("Isfahan University", Assert.Single(await api.SelectAllEducationHistoryAsync("20", T)).EducationHistory_University);
            Assert.Equal("Tehran University", (await api.SelectEducationHistoryAsync("40", T)).EducationHistory_University);
            await api.DeleteEducationHistoryAsync(history.EducationHistory_ID.ToString(), T);
            Assert.Empty(await api.SelectAllEducationHistoryAsync("20", T));
        }

        [Fact]
        public async Task Attachments()
        {
            // The save returns no id, so the check lists the attachments. It relies on customer 20
            // having no other attachments.
            await api.SaveCustomerAttachmentAsync(new CustomerAttachment { CustomerAttachment_Customer_Ref = 20, CustomerAttachment_FileName = "degree.pdf" }, T);
            Assert.Equal("degree.pdf", Assert.Single(await api.SelectAllCustomerAttachmentAsync("20", T)).CustomerAttachment_FileName);
        }

        [Fact]
        public async Task TagsDiscountsGradesAssessments()
        {
            Assert.Equal(42, Assert.Single(await api.SelectAllCustomerTagAsync("10", "1", T)).CustomerTagRel_ID);
            Assert.Equal("Sibling", Assert.Single(await api.SelectAllCustomerDiscountAsync("10", "1", T)).DiscountType_Name);
            // Company "2" filters out the discount seen for company "1".
            Assert.Empty(await api.SelectAllCustomerDiscountAsync("10", "2", T));
            Assert.Equal(45, Assert.Single(await api.SelectAllCustomerGradeAsync("10", T)).CustomerGrade_ID);
            Assert.Equal("English A1", Assert.Single(await api.SelectAllCustomerAssessmentAsync("10", "1", "1", T)).Course_Name);
        }

        [Fact]
        public async Task AppAttendance()
        {
            // 9:30 on 10 Dec 2026. The queries below pass only the date part, so the time of day
            // does not stop the match.
            var attendance = new App_Attendance { Attendance_Branch_Ref = 1, Attendance_Customer_Ref = 20, Attendance_Date = new DateTime(2026, 12, 10, 9, 30, 0), Attendance_Kind = 2 };
            Assert.True((await api.InsertAttendanceAsync(attendance, T)).IsSuccessStatusCode);
            Assert.Equal(2, Assert.Single(await api.SelectAllAppAttendanceAsync("1", "20", "2026-12-10", "2", T)).Attendance_Kind);
            Assert.Empty(await api.SelectAllAppAttendanceAsync("1", "20", "2026-12-11", "2", T));
            Assert.Empty(await api.SelectAllAppAttendanceAsync("1", "20", "2026-12-10", "1", T));
        }

        [Fact]
        public async Task ConfirmPayment()
        {
            Assert.True((await api.ConfirmPaymentAsync("61", "true", T)).IsSuccessStatusCode);
            // The payment is read back through ApiStudent. Confirming alone sets the flag and
            // leaves the description null.
            var payment = Assert.Single(await new ApiStudent().SelectWaitPaymentsAsync("600", T));
            Assert.True(payment.Cash_Confirmed);
            Assert.Null(payment.Cash_Description);
            // The optional description holds '#' and '&' and must be stored exactly as sent.
            await api.ConfirmPaymentAsync("61", "true", T, "Receipt #12 & card");
            Assert.Equal("Receipt #12 & card", Assert.Single(await new ApiStudent().SelectWaitPaymentsAsync("600", T)).Cash_Description);
        }

        [Fact]
        public async Task CallWithoutTokenIsRefused()
        {
            // With a null token the server answers 401, and the client raises it as an
            // HttpRequestException that carries StatusCode.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => api.SelectCustomerAsync(10, null));
            Assert.Equal(HttpStatusCode.Unauthorized, error.StatusCode);
        }
    }
}
