/*
 * Calls ApiTeacher, mostly for teacher 20 in company 1, against the shared server and its seeded
 * data. The writes use class 102, teacher 21, session 901 or registrations 502 and 503. Each test
 * removes what it adds, except the confirmation and attendance in SessionsAndAttendance, so the
 * seeded rows for classes 100 and 101 that other tests read keep their values. Create calls return
 * the new id as response text, which is parsed or passed on to the later update and delete calls.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Solmedex.Model;
using Solmedex.Model.Tables;
using Solmedex.Model.Views;
using Solmedex.Services;
using Xunit;

namespace Solmedex.Tests
{
    [Collection("api")]
    public class TeacherTests
    {
        const string T = ApiFixture.Token;
        readonly ApiTeacher api = new ApiTeacher();

        [Fact]
        public async Task Lookups()
        {
            Assert.Equal("Languages", Assert.Single(await api.SelectAllDepartmentAsync("1", "1", T)).Department_Name);
            Assert.Equal("Autumn 1405", Assert.Single(await api.SelectAllTermAsync("1", "3", "1", T)).Term_Name);
            Assert.Equal(5, Assert.Single(await api.SelectAllDepartmentTermAsync("9", T)).Term_ID);
            // Exams 74 and 75 must arrive in that order.
            Assert.Equal(new long[] { 74, 75 }, (await api.SelectAllExamAsync("1", "1", "3", T)).Select(e => e.Exam_ID));
        }

        [Fact]
        public async Task Classes()
        {
            Assert.Equal(100, Assert.Single(await api.SelectAllClassesAsync("1", "20", "3", "4", "1", "false", T)).Class_ID);
            Assert.Equal(101, Assert.Single(await api.SelectAllClassesAsync("1", "20", "3", "4", "1", "true", T)).Class_ID);
            Assert.Empty(await api.SelectAllClassesAsync("2", "20", "3", "4", "1", "false", T));
            var c = await api.SelectClassAsync("100", T);
            // The class view joins in the course name, the final salary and the teacher's full
            // name.
            Assert.Equal(("English A1", 2900000m, "Sara Ahmadi"), (c.Course_Name, c.Class_FinalSalary, c.TeacherFullName));
            Assert.Equal(500, Assert.Single(await api.SelectAllRegistrationAsync("100", T)).Registration_ID);
            Assert.Equal(93, Assert.Single(await api.SelectClassWorkAsync("100", "20", T)).TeacherWork_ID);
            Assert.Equal(71, Assert.Single(await api.SelectClassTimeAsync("101", T)).ClassTime_ID);
        }

        [Fact]
        public async Task SessionsAndAttendance()
        {
            // Class 100 has two sessions, but only session 900 belongs to teacher 20.
            Assert.Equal(2, (await api.SelectAllClassSessionsAsync("100", T)).Count);
            Assert.Equal(900, Assert.Single(await api.SelectAllTeacherClassSessionsAsync("100", "20", T)).ClassSession_ID);
            await api.SessionConfirmAsync("900", "true", T);
            // After the confirm, session 900 is picked out of the full list by id, because the
            // list also holds the other session.
            Assert.True((await api.SelectAllClassSessionsAsync("100", T)).Single(s => s.ClassSession_ID == 900).ClassSession_Confirmed);
            Assert.Equal(900, Assert.Single(await api.SelectTodaySessionsAsync("20", "1", T)).ClassSession_ID);
            // Session 901 has no attendance at first. This row marks registration 502 absent in
            // it.
            var list = new[] { new Attendance { Attendance_Registration_Ref = 502, Attendance_Class_Ref = 100, Attendance_ClassSession_Ref = 901, Attendance_Absent = true } };
            // SaveAttendanceAsync takes the list already turned into a JSON string, not the
            // objects.
            Assert.True((await api.SaveAttendanceAsync(JsonConvert.SerializeObject(list), T)).IsSuccessStatusCode);
            Assert.True(Assert.Single(await api.SelectAttendanceListAsync("100", "901", T)).Attendance_Absent);
        }

        [Fact]
        public async Task Scores()
        {
            Assert.Equal(77, Assert.Single(await api.SelectAllEdu_ScoreAsync("100", "74", T)).Score_ID);
            Assert.Equal(76, Assert.Single(await api.SelectAllEdu_ExamScoreAsync("74", T)).ExamScore_ID);
            // Two scores of 15 for registrations 502 and 503 in class 102, exam 74. The query is
            // lazy and is run when JsonConvert serializes it.
            var scores = new[] { 502L, 503L }.Select(r => new Edu_Score { Score_Registration_Ref = r, Score_Class_Ref = 102, Score_Exam_Ref = 74, Score_Value = 15 });
            await api.SaveScoresAsync(JsonConvert.SerializeObject(scores), T);
            Assert.Equal(new long[] { 502, 503 }, (await api.SelectAllEdu_ScoreAsync("102", "74", T)).Select(s => s.Score_Registration_Ref));
            // The answer "2" matches the two rows saved for class 102 and exam 74.
            Assert.Equal("2", await api.DeleteScoresAsync("102", "74", T));
            Assert.Empty(await api.SelectAllEdu_ScoreAsync("102", "74", T));
            // Class 100's score for the same exam survives, so the delete is limited to the given
            // class.
            Assert.Single(await api.SelectAllEdu_ScoreAsync("100", "74", T));
        }

        [Fact]
        public async Task OnlineClasses()
        {
            Assert.Equal(new long[] { 100, 101 }, (await api.SelectAllOnlineClassAsync("20", "3", "4", "1", T)).Select(c => c.Class_ID));
            Assert.Equal(78, Assert.Single(await api.SelectAllClassRoomAsync("100", T)).OnlineClass_ID);
            // The teacher gets the same room link as the student, here with teacher 20 as the
            // second argument.
            var url = await (await api.GetClassRoomUrlAsync("78", "20", "1", T)).Content.ReadAsStringAsync();
            Assert.Equal((await api.SelectOnlineClassAsync("100", T)).OnlineClass_Url, url);
        }

        [Fact]
        public async Task SalaryPayments()
        {
            Assert.Equal(94, Assert.Single(await api.SelectAllPersonelPaymentAsync("1", "1", "20", T)).PersonelPayment_ID);
            Assert.Equal(20, (await api.SelectPersonelPaymentAsync("94", T)).PersonelPayment_Customer_Ref);
            Assert.Equal(95, Assert.Single(await api.SelectPersonelPaymentDetailsAsync("94", T)).PersonelPaymentDtl_ID);
        }

        [Fact]
        public async Task Dashboard()
        {
            var stats = await api.GetTeacherStatisticsAsync("1", "20", "1", T);
            // "Classes" is 2, which matches classes 100 and 101 from the Classes test. Sessions
            // and salary payments are 1 each.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { stats["Classes"], stats["Edu_ClassSession"], stats["PersonelPayment"] });
        }

        [Fact]
        public async Task TeachingTimes()
        {
            var time = new Edu_TeacherTime { TeacherTime_Customer_Ref = 21, TeacherTime_Description = "Evenings" };
            // Teacher 21 has no seeded times, so the inserted row is the only one and can be
            // deleted without touching seeded data.
            time.TeacherTime_ID = long.Parse(await (await api.InsertTeacherTimeAsync(time, T)).Content.ReadAsStringAsync());
            time.TeacherTime_Description = "Weekends";
            await api.UpdateTeacherTimeAsync(time, T);
            Assert.Equal("Weekends", (await api.SelectTeacherTimeAsync(time.TeacherTime_ID.ToString(), T)).TeacherTime_Description);
            var detail = new Edu_TeacherTimeDtl { TeacherTimeDtl_TeacherTime_Ref = time.TeacherTime_ID, TeacherTimeDtl_Day = 3 };
            detail.TeacherTimeDtl_ID = long.Parse(await (await api.InsertTeacherTimeDtlAsync(detail, T)).Content.ReadAsStringAsync());
            detail.TeacherTimeDtl_Day = 4;
            await api.UpdateTeacherTimeDtlAsync(detail, T);
            // The update changed day 3 to 4 in place, so there is still one detail row.
            Assert.Equal(4, Assert.Single(await api.SelectAllTeacherTimeDtlAsync(time.TeacherTime_ID.ToString(), T)).TeacherTimeDtl_Day);
            await api.DeleteTeacherTimeDtlAsync(detail.TeacherTimeDtl_ID.ToString(), T);
            Assert.Empty(await api.SelectAllTeacherTimeDtlAsync(time.TeacherTime_ID.ToString(), T));
            Assert.Single(await api.SelectAllTeacherTimeAsync("21", T));
            await api.DeleteTeacherTimeAsync(time.TeacherTime_ID.ToString(), T);
            Assert.Empty(await api.SelectAllTeacherTimeAsync("21", T));
        }

        [Fact]
        public async Task Homework()
        {
            Assert.Equal(88, Assert.Single(await api.SelectAllClassHomeworkAsync("1", "101", T)).HomeWork_ID);
            var hw = new Edu_HomeWork { HomeWork_Company_Ref = 1, HomeWork_Branch_Ref = 1, HomeWork_Class_Ref = 102, HomeWork_Title = "Unit 9" };
            // Class 102 has no seeded homework, so after the insert the class list holds exactly
            // this row.
            hw.HomeWork_ID = long.Parse(await (await api.InsertHomeworkAsync(hw, T)).Content.ReadAsStringAsync());
            hw.HomeWork_Title = "Unit 10";
            await api.UpdateHomeworkAsync(hw, T);
            Assert.Equal("Unit 10", Assert.Single(await api.SelectAllClassHomeworkAsync("1", "102", T)).HomeWork_Title);
            var file = await api.InsertHomeworkFileAsync(new Edu_HomeWorkFile { HomeWorkFile_HomeWork_Ref = hw.HomeWork_ID, HomeWorkFile_FileName = "u10.pdf" }, T);
            var student = new ApiStudent();
            // Homework files are listed through the student client, which sees the teacher's
            // upload.
            Assert.Equal("u10.pdf", Assert.Single(await student.SelectAllHomeworkFilesAsync(hw.HomeWork_ID.ToString(), T)).HomeWorkFile_FileName);
            await api.DeleteHomeworkFileAsync(await file.Content.ReadAsStringAsync(), T);
            Assert.Empty(await student.SelectAllHomeworkFilesAsync(hw.HomeWork_ID.ToString(), T));
            await api.DeleteHomeworkAsync(hw.HomeWork_ID.ToString(), T);
            Assert.Empty(await api.SelectAllClassHomeworkAsync("1", "102", T));

            // Homework 85 has one solution. The solution the student tests insert is for homework
            // 86, so this stays single in any order.
            var solution = Assert.Single(await api.SelectAllHomeworkStudentAsync("85", T));
            solution.HomeWorkStudent_StudentDesc = "Revised";
            await api.UpdateHomeworkStudentAsync(solution, T);
            await api.SaveHomeworkTeacherDescAsync(new DescModel { Id = solution.HomeWorkStudent_ID, Description = "Well done" }, T);
            solution = Assert.Single(await api.SelectAllHomeworkStudentAsync("85", T));
            Assert.Equal(("Revised", "Well done"), (solution.HomeWorkStudent_StudentDesc, solution.HomeWorkStudent_TeacherDesc));
            var feedback = await api.InsertHomeworkFeedbackAsync(new Edu_HomeWorkFeedback { HomeWorkFeedback_HomeWorkStudent_Ref = 90, HomeWorkFeedback_Text = "See unit 2" }, T);
            Assert.Equal(2, (await student.SelectAllHomeworkFeedbackAsync("90", T)).Count);
            await api.DeleteHomeworkFeedbackAsync(await feedback.Content.ReadAsStringAsync(), T);
            Assert.Single(await student.SelectAllHomeworkFeedbackAsync("90", T));
        }
    }
}
