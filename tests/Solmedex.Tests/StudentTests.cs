/*
 * Calls ApiStudent against the shared server for customer 10's seeded records: registrations,
 * payments, sessions, exams, online classes, certificates and homework. Every insert is made for
 * customer 11. So the seeded counts for customer 10, such as the dashboard figures, keep their
 * seeded values whichever tests run first. The create calls return the new id as the response body
 * text. Tests read that text and pass it to the matching delete or select.
 */
using System.Linq;
using System.Threading.Tasks;
using Solmedex.Model;
using Solmedex.Model.Tables;
using Solmedex.Services;
using Xunit;

namespace Solmedex.Tests
{
    [Collection("api")]
    public class StudentTests
    {
        const string T = ApiFixture.Token;
        readonly ApiStudent api = new ApiStudent();

        [Fact]
        public async Task Registrations()
        {
            // A single registration, 500, for customer "10" with "1" as second argument.
            Assert.Equal(500, Assert.Single(await api.SelectAllRegistrationAsync("10", "1", T)).Registration_ID);
            Assert.Equal(100, (await api.GetRegistrationAsync("500", T)).Registration_Class_Ref);
            var prices = await api.SelectRegistrationPricesAsync("500", T);
            // The three prices are compared as one decimal tuple, so their types must match the
            // 'm' literals.
            Assert.Equal((3000000m, 300000m, 200000m), (prices.Class_Salary, prices.Class_Discount, prices.Stuffs_Price));
            // Registration 500 can be paid ("1") and 501 cannot ("0"). The answers are strings.
            Assert.Equal(("1", "0"), (await api.CanPayRegistrationAsync("500", T), await api.CanPayRegistrationAsync("501", T)));
            Assert.Equal(70, Assert.Single(await api.SelectClassTimeWithRegIDAsync("500", T)).ClassTime_ID);
            var res = await api.InsertRegistrationAsync("11", "1", "1", new RegisterModel { ClassId = 101 }, T);
            var id = await res.Content.ReadAsStringAsync();
            Assert.Equal(101, Assert.Single(await api.SelectAllRegistrationAsync("11", "1", T)).Registration_Class_Ref);
            await api.DeleteRegistrationAsync(id, T);
            // After the delete, customer 11 has no registrations again.
            Assert.Empty(await api.SelectAllRegistrationAsync("11", "1", T));
        }

        [Fact]
        public async Task WaitingList()
        {
            // Waiting-list entry 600 points at course 7.
            Assert.Equal(7, (await api.SelectWaitingListAsync("600", T)).WaitingList_Course_Ref);
            var res = await api.InsertWaitingAsync("11", new Edu_WaitingList { WaitingList_Branch_Ref = 1, WaitingList_Course_Ref = 8 }, T);
            var id = await res.Content.ReadAsStringAsync();
            Assert.Equal(8, Assert.Single(await api.SelectAllWaitingListAsync("11", "1", T)).WaitingList_Course_Ref);
            await api.DeleteWaitingAsync(id, T);
            Assert.Empty(await api.SelectAllWaitingListAsync("11", "1", T));
        }

        [Fact]
        public async Task Payments()
        {
            Assert.Equal(60, Assert.Single(await api.SelectRegPaymentsAsync("500", T)).Payment_ID);
            Assert.Equal(61, Assert.Single(await api.SelectWaitPaymentsAsync("600", T)).Payment_ID);
            // Payment info for customer 10, item "500" and kind "reg" resolves to app payment type
            // 64.
            Assert.Equal(64, (await api.SelectPaymentInfoAsync("10", "1", "500", "1", "reg", T)).AppPaymentType_ID);
            await api.PayFromCreditAsync("11", "1", "777", "1", "250000", "reg", T);
            var paid = Assert.Single(await api.SelectRegPaymentsAsync("777", T));
            Assert.Equal((11, 250000m), (paid.Payment_Customer_Ref, paid.Payment_Price));
            var res = await api.InsertOnlinePayAsync("11", "1", "1", "90000", "1", "777", "1", T);
            var order = await api.SelectOnlinePaymentAsync(await res.Content.ReadAsStringAsync(), T);
            Assert.Equal((11, 90000m, 777), (order.OnlinePayment_Customer_Ref, order.OnlinePayment_Price, order.OnlinePayment_Item_Ref));
            Assert.Equal(50, Assert.Single(await api.SelectAllCreditPaymentAsync("10", "1", "4", "3", T)).Credit_ID);
        }

        [Fact]
        public async Task AttendanceAndTodaySessions()
        {
            Assert.Equal(73, Assert.Single(await api.SelectRegAttendanceAsync("500", T)).Attendance_ID);
            // Customer 10 has one session today, still unconfirmed.
            Assert.False(Assert.Single(await api.SelectTodaySessionsAsync("10", "1", T)).ClassSessionStudent_Confirmed);
            await api.SessionConfirmAsync("72", "true", T);
            Assert.True(Assert.Single(await api.SelectTodaySessionsAsync("10", "1", T)).ClassSessionStudent_Confirmed);
        }

        [Fact]
        public async Task ExamsAndScores()
        {
            Assert.Equal(74, Assert.Single(await api.SelectRegOtherExamAsync("500", T)).Exam_ID);
            // The score is a double, so 18.5 is compared exactly.
            Assert.Equal(18.5, Assert.Single(await api.SelectRegFinalScoresAsync("500", T)).Score_Value);
            Assert.Equal(77, Assert.Single(await api.SelectRegScoresAsync("500", "74", T)).Score_ID);
            Assert.Empty(await api.SelectRegScoresAsync("500", "75", T));
            Assert.Equal(("1", "0"), (await api.GetExamStatusAsync("500", "74", T), await api.GetExamStatusAsync("500", "75", T)));
        }

        [Fact]
        public async Task Dashboard()
        {
            var stats = await api.GetStudentStatisticsAsync("10", "1", T);
            // The statistics are a dictionary keyed by table name. Each count for customer 10 in
            // company 1 is 1.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { stats["Edu_Registration"], stats["Edu_WaitingList"], stats["Edu_CertificateIssue"] });
            // Debt is a decimal of 1800000.
            Assert.Equal(1800000m, (await api.GetStudentDebtDemandAsync("10", "1", T)).Customer_Debt);
        }

        [Fact]
        public async Task OnlineClasses()
        {
            Assert.Equal(500, Assert.Single(await api.SelectAllOnlineClassAsync("10", "1", T)).Registration_ID);
            Assert.Equal(78, Assert.Single(await api.SelectAllClassRoomAsync("100", T)).OnlineClass_ID);
            // The classroom link is the response body as text. It must equal the Url stored on
            // class 100's online class, so room 78 belongs to class 100.
            var url = await (await api.GetClassRoomUrlAsync("78", "10", "1", T)).Content.ReadAsStringAsync();
            Assert.Equal((await api.SelectOnlineClassAsync("100", T)).OnlineClass_Url, url);
            Assert.Equal("https://bbb.solmedex.example", await api.GetOnlineServerURLAsync("1", T));
            Assert.Equal(79, Assert.Single(await api.SelectAllAdobeRecordAsync("10", 1, "m100", T)).ACRecording_ID);
            Assert.Equal(80, Assert.Single(await api.SelectAllBBBRecordAsync("10", 1, "m100", T)).BBBRecording_ID);
            Assert.Empty(await api.SelectAllBBBRecordAsync("10", 1, "m101", T));
        }

        [Fact]
        public async Task FreeExams()
        {
            Assert.Equal("Placement", (await api.SelectFreeExamDetailsAsync("800", T)).FreeExam_Name);
            Assert.Equal(82, Assert.Single(await api.SelectFreeExamScoresAsync("83", "81", T)).FreeExamScore_ID);
            Assert.Equal("Pass English A1", await api.SelectFreeExamConditionAsync("81", T));
            Assert.Equal(62, Assert.Single(await api.SelectExamPaymentsAsync("10", "1", "800", T)).Payment_ID);
            await api.RegisterExamAsync("11", "1", "81", "2", T);
            // Empty strings for the last two filters leave them open, so every free-exam
            // registration of customer 11 in company 1 is listed.
            var registered = Assert.Single(await api.SelectAllFreeExamDetailsAsync("11", "1", "", "", T));
            // The literals are typed as long and byte to match the property types, so the two
            // tuples compare equal.
            Assert.Equal((81L, (byte)2), (registered.ExamRegistration_FreeExamDtl_Ref, registered.ExamRegistration_RegType));
        }

        [Fact]
        public async Task Certificates()
        {
            Assert.Equal(500, (await api.SelectCertificateIssueAsync("84", T)).CertificateIssue_Registration_Ref);
            await api.CertificateRequestAsync("11", "1", "1", "555", T);
            Assert.Equal(555, Assert.Single(await api.SelectAllCertificateIssueAsync("11", "1", "1", T)).CertificateIssue_Registration_Ref);
        }

        [Fact]
        public async Task Homework()
        {
            Assert.Equal(new long[] { 85, 86 }, (await api.SelectStudentHomeworksAsync("1", "2", "10", "1", "100", T)).Select(h => h.HomeWork_ID));
            Assert.Equal(87, Assert.Single(await api.SelectStudentHomeworksAsync("2", "2", "10", "1", "100", T)).HomeWork_ID);
            // The count 3 matches the two homeworks for "1" plus the one for "2".
            Assert.Equal(3, await api.GetStudentHomeworksCountAsync("10", "1", "100", T));
            Assert.Equal("Unit 1", (await api.SelectHomeworkAsync("85", T)).HomeWork_Title);
            Assert.Equal(89, Assert.Single(await api.SelectAllHomeworkFilesAsync("85", T)).HomeWorkFile_ID);
            Assert.Equal(91, Assert.Single(await api.SelectAllHomeworkStudentFilesAsync("90", T)).HomeWorkStudentFile_ID);
            Assert.Equal(92, Assert.Single(await api.SelectAllHomeworkFeedbackAsync("90", T)).HomeWorkFeedback_ID);

            // Creates a solution by customer 11 for homework 86. Its id comes back as text and is
            // parsed to long, because the file and description rows refer to it as a number.
            var res = await api.InsertHomeworkStudentAsync(new Edu_HomeWorkStudent { HomeWorkStudent_HomeWork_Ref = 86, HomeWorkStudent_Customer_Ref = 11 }, T);
            var id = long.Parse(await res.Content.ReadAsStringAsync());
            res = await api.SaveHomeworkStudentFileAsync(new Edu_HomeWorkStudentFile { HomeWorkStudentFile_HomeWorkStudent_Ref = id, HomeWorkStudentFile_FileName = "a.pdf" }, T);
            var fileId = await res.Content.ReadAsStringAsync();
            // The description is saved through DescModel, keyed by the solution id rather than by
            // homework and customer.
            await api.SaveHomeworkStudentDescAsync(new DescModel { Id = id, Description = "My answer" }, T);
            Assert.Equal("My answer", Assert.Single(await api.SelectHomeworkStudentAsync("86", "11", T)).HomeWorkStudent_StudentDesc);
            Assert.Equal("a.pdf", Assert.Single(await api.SelectAllHomeworkStudentFilesAsync(id.ToString(), T)).HomeWorkStudentFile_FileName);
            // Only the file is deleted. The solution row stays but belongs to homework 86, which
            // the other homework tests here do not count.
            await api.DeleteHomeworkStudentFileAsync(fileId, T);
            Assert.Empty(await api.SelectAllHomeworkStudentFilesAsync(id.ToString(), T));
        }
    }
}
