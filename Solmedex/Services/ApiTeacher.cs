/*
 * Wraps the backend's teacher routes as async methods, each sending one HTTP request. Every method
 * builds its own HttpClient on ModernHttpClient's NativeMessageHandler, sets a Bearer
 * Authorization header from the token the caller passes, and forms the URL by appending a route
 * and query string to Settings.API_URL. Read methods fetch the body with GetStringAsync and
 * deserialize it with Json.NET into the model types. Write methods either hand back the raw
 * HttpResponseMessage or return the response body as cleaned-up text. There are no fields, so
 * calls share no state and need no set order; the caller supplies the token on every call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ModernHttpClient;
using Newtonsoft.Json;
using Solmedex.Helpers;
using Solmedex.Model.Tables;
using Solmedex.Model.Views;

namespace Solmedex.Services
{
    /// <summary>
    /// Holds no state, so the access token must be passed into every method. Results come in three
    /// styles. Typed results throw HttpRequestException on a non-success status, because
    /// GetStringAsync does. Raw responses must have their status checked by the caller. String
    /// results are read from the body whatever the status was.
    /// </summary>
    public class ApiTeacher
    {
        /// <summary>
        /// Query values are joined in as given. A null argument becomes an empty value, so
        /// companyId null and branchId "5" give companyId=&amp;branchId=5. Nothing is URL-encoded,
        /// so each id must already be valid inside a query string. Settings.API_URL is joined
        /// directly, so a value ending in '/' produces '//api/teacher/...'.
        /// </summary>
        public async Task<List<Pub_Department>> SelectAllDepartmentAsync(string companyId, string branchId, string accessToken)
        {
            // A fresh client per call means the Authorization header set on it belongs to this
            // request alone. Another call made with a different token cannot pick it up.
            var client = new HttpClient(new NativeMessageHandler());
            // Set before the request is sent, because DefaultRequestHeaders are applied when the
            // request goes out. The scheme is fixed to Bearer and the token is used verbatim.
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            // GetStringAsync throws HttpRequestException for any non-success status, for example a
            // 401 when the token is rejected. The error body is never deserialized here; the
            // exception reaches the caller.
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllDepartment?companyId=" + companyId + "&branchId=" + branchId);
            // A body of JSON null yields null rather than an empty list. A body that is not a JSON
            // array, or is not valid JSON, makes Json.NET throw.
            return JsonConvert.DeserializeObject<List<Pub_Department>>(content);
        }
        /// <summary>
        /// Sends the same fetch-and-deserialize as the department query, filtered by three ids. All
        /// three keys are always sent, and a null value is sent as an empty value.
        /// </summary>
        public async Task<List<Edu_Term>> SelectAllTermAsync(string companyId, string departmentId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllTerm?companyId=" + companyId + "&departmentId=" + departmentId + "&branchId=" + branchId);
            return JsonConvert.DeserializeObject<List<Edu_Term>>(content);
        }
        /// <summary>
        /// Unlike SelectAllTermAsync, filters by department alone, with no company or branch key in
        /// the query. It returns the same Edu_Term shape.
        /// </summary>
        public async Task<List<Edu_Term>> SelectAllDepartmentTermAsync(string departmentId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllDepartmentTerm?departmentId=" + departmentId);
            return JsonConvert.DeserializeObject<List<Edu_Term>>(content);
        }
        /// <summary>
        /// Filters exams by company, branch and department, in that order in the query. Like every
        /// GetStringAsync method here, it throws rather than returning an empty list when the
        /// status is not a success.
        /// </summary>
        public async Task<List<Edu_Exam>> SelectAllExamAsync(string companyId, string branchId, string departmentId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllExam?companyId=" + companyId + "&branchId=" + branchId + "&departmentId=" + departmentId);
            return JsonConvert.DeserializeObject<List<Edu_Exam>>(content);
        }
        /// <summary>
        /// The parameter customer_id is sent under the key customerId. All six filters are always
        /// present, so with termId null and status "1" the query ends
        /// ...&amp;termId=&amp;branchId=...&amp;status=1. The server receives the empty values as
        /// they are.
        /// </summary>
        public async Task<List<Classes>> SelectAllClassesAsync(string companyId, string customer_id, string departmentId, string termId, string branchId, string status, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllClasses?companyId=" + companyId + "&customerId=" + customer_id + "&departmentId=" + departmentId + "&termId=" + termId + "&branchId=" + branchId + "&status=" + status);
            return JsonConvert.DeserializeObject<List<Classes>>(content);
        }
        /// <summary>
        /// Returns one Classes object, not a list. A JSON null body makes the result null, so
        /// callers dereferencing it need a null check.
        /// </summary>
        public async Task<Classes> SelectClassAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectClass?classId=" + classId);
            return JsonConvert.DeserializeObject<Classes>(content);
        }
        /// <summary>
        /// Lists every ClassSessions row for one class, with no teacher filter. Compare
        /// SelectAllTeacherClassSessionsAsync just below.
        /// </summary>
        public async Task<List<ClassSessions>> SelectAllClassSessionsAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllClassSessions?classId=" + classId);
            return JsonConvert.DeserializeObject<List<ClassSessions>>(content);
        }
        /// <summary>
        /// Uses the same ClassSessions result type as SelectAllClassSessionsAsync, but hits a
        /// separate route with an extra customerId key that narrows the sessions to that customer.
        /// </summary>
        public async Task<List<ClassSessions>> SelectAllTeacherClassSessionsAsync(string classId, string customerId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllTeacherClassSessions?classId=" + classId + "&customerId=" + customerId);
            return JsonConvert.DeserializeObject<List<ClassSessions>>(content);
        }
        /// <summary>
        /// Deserializes a List of ClassTimes even though the method name is singular. An empty JSON
        /// array gives an empty list, not null.
        /// </summary>
        public async Task<List<ClassTimes>> SelectClassTimeAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectClassTime?classId=" + classId);
            return JsonConvert.DeserializeObject<List<ClassTimes>>(content);
        }
        /// <summary>
        /// Sends a PUT whose data travels entirely in the query string (sessionId and confirmed).
        /// The body is the fixed text "ok" with StringContent's default text/plain media type.
        /// </summary>
        public async Task<HttpResponseMessage> SessionConfirmAsync(string sessionId, string confirmed, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            HttpContent content = new StringContent("ok");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            // PutAsync does not throw on an error status, so the response is returned with its
            // status code for the caller to inspect and dispose.
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/teacher/SessionConfirm?sessionId=" + sessionId + "&confirmed=" + confirmed, content);
            return response;
        }
        /// <summary>
        /// Reads the Registration rows of one class. This is one of several routes in this file
        /// keyed only by classId.
        /// </summary>
        public async Task<List<Registration>> SelectAllRegistrationAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllRegistration?classId=" + classId);
            return JsonConvert.DeserializeObject<List<Registration>>(content);
        }
        /// <summary>
        /// Filters TeacherWorks by class and customer together, so both keys are always present
        /// even when one value is null.
        /// </summary>
        public async Task<List<TeacherWorks>> SelectClassWorkAsync(string classId, string customerId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectClassWork?classId=" + classId + "&customerId=" + customerId);
            return JsonConvert.DeserializeObject<List<TeacherWorks>>(content);
        }
        /// <summary>
        /// Has no companyId key, unlike SelectAllClassesAsync. It filters OnlineClass rows by
        /// customer, department, term and branch.
        /// </summary>
        public async Task<List<OnlineClass>> SelectAllOnlineClassAsync(string customerId, string departmentId, string termId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllOnlineClass?customerId=" + customerId + "&departmentId=" + departmentId + "&termId=" + termId + "&branchId=" + branchId);
            return JsonConvert.DeserializeObject<List<OnlineClass>>(content);
        }
        /// <summary>
        /// Returns a list of Edu_OnlineClass for a class. SelectOnlineClassAsync further down
        /// returns a single Edu_OnlineClass for the same classId key.
        /// </summary>
        public async Task<List<Edu_OnlineClass>> SelectAllClassRoomAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllClassRoom?classId=" + classId);
            return JsonConvert.DeserializeObject<List<Edu_OnlineClass>>(content);
        }
        /// <summary>
        /// Uses GetAsync instead of GetStringAsync, so a non-success status does not throw. The
        /// caller gets the whole response and reads the status and body itself.
        /// </summary>
        public async Task<HttpResponseMessage> GetClassRoomUrlAsync(string roomId, string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.GetAsync(Settings.API_URL + "/api/teacher/GetClassRoomUrl?roomId=" + roomId + "&customerId=" + customerId + "&branchId=" + branchId);
            return response;
        }
        /// <summary>
        /// Both classId and sessionId go into the query, so the Attendance list is for one session
        /// of one class.
        /// </summary>
        public async Task<List<Attendance>> SelectAttendanceListAsync(string classId, string sessionId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAttendanceList?classId=" + classId + "&sessionId=" + sessionId);
            return JsonConvert.DeserializeObject<List<Attendance>>(content);
        }
        /// <summary>
        /// Lists PersonelPayment rows filtered by company, branch and customer. Each payId used by
        /// the two methods below is passed in as a plain string.
        /// </summary>
        public async Task<List<PersonelPayment>> SelectAllPersonelPaymentAsync(string companyId, string branchId, string customerId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllPersonelPayment?companyId=" + companyId + "&branchId=" + branchId + "&customerId=" + customerId);
            return JsonConvert.DeserializeObject<List<PersonelPayment>>(content);
        }
        /// <summary>
        /// Returns a single PersonelPayment, or null for a JSON null body.
        /// </summary>
        public async Task<PersonelPayment> SelectPersonelPaymentAsync(string payId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectPersonelPayment?payId=" + payId);
            return JsonConvert.DeserializeObject<PersonelPayment>(content);
        }
        /// <summary>
        /// Called with the same payId as SelectPersonelPaymentAsync, it gives that payment's list
        /// of PersonelPaymentsDetails. The two calls are independent and may run in either order.
        /// </summary>
        public async Task<List<PersonelPaymentsDetails>> SelectPersonelPaymentDetailsAsync(string payId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectPersonelPaymentDetails?payId=" + payId);
            return JsonConvert.DeserializeObject<List<PersonelPaymentsDetails>>(content);
        }
        /// <summary>
        /// Reads Edu_Score rows for one class and one exam. DeleteScoresAsync below takes the same
        /// two keys.
        /// </summary>
        public async Task<List<Edu_Score>> SelectAllEdu_ScoreAsync(string classId, string examId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllEdu_Score?classId=" + classId + "&examId=" + examId);
            return JsonConvert.DeserializeObject<List<Edu_Score>>(content);
        }
        /// <summary>
        /// Filters by exam only, with no class key, and returns Edu_ExamScore rows rather than
        /// Edu_Score.
        /// </summary>
        public async Task<List<Edu_ExamScore>> SelectAllEdu_ExamScoreAsync(string examId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllEdu_ExamScore?examId=" + examId);
            return JsonConvert.DeserializeObject<List<Edu_ExamScore>>(content);
        }
        /// <summary>
        /// DeleteAsync returns whatever status the server sends, and this method does not look at
        /// it. The string returned is the unwrapped body of a success or an error alike.
        /// </summary>
        public async Task<string> DeleteScoresAsync(string classId, string examId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/teacher/DeleteScores?classId=" + classId + "&examId=" + examId);
            // Unwraps a JSON string body by removing every backslash and then trimming all leading
            // and trailing double quotes. For example, "Deleted" with quotes becomes Deleted, and
            // "a \"b\"" becomes a "b. The inner escaped quotes lose their backslash, and the quote
            // touching the end is trimmed as well. Any backslash that belongs to the text is also
            // lost. .Result is read only after the awaited response has arrived.
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// scoreList must already be JSON text. It is sent verbatim, not serialized again, so its
        /// shape is whatever the caller built.
        /// </summary>
        public async Task<HttpResponseMessage> SaveScoresAsync(string scoreList, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            HttpContent content = new StringContent(scoreList);
            // Replaces StringContent's default text/plain; charset=utf-8 header so the server
            // parses the body as JSON. The header loses its charset parameter, but the bytes are
            // still UTF-8.
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            // One of only two POST calls in this class, the other being SaveAttendanceAsync. The
            // typed inserts further down use PUT.
            HttpResponseMessage response = await client.PostAsync(Settings.API_URL + "/api/teacher/SaveScores", content);
            return response;
        }
        /// <summary>
        /// Works like SaveScoresAsync, but for attendance. The caller serializes the JSON, it is
        /// sent by POST with an application/json header, and the raw response comes back unchecked.
        /// </summary>
        public async Task<HttpResponseMessage> SaveAttendanceAsync(string attendanceList, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            HttpContent content = new StringContent(attendanceList);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PostAsync(Settings.API_URL + "/api/teacher/SaveAttendance", content);
            return response;
        }
        /// <summary>
        /// Deserializes a JSON object into name-to-count pairs. The keys are whatever property
        /// names the server sends, so callers must look them up by those exact strings.
        /// </summary>
        public async Task<Dictionary<string, int>> GetTeacherStatisticsAsync(string companyId, string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/GetTeacherStatistics?companyId=" + companyId + "&customerId=" + customerId + "&branchId=" + branchId);
            return JsonConvert.DeserializeObject<Dictionary<string, int>>(content);
        }
        /// <summary>
        /// No date is sent, so which sessions count as today is decided by the server. The rows
        /// come back as ClassSessionsReport.
        /// </summary>
        public async Task<List<ClassSessionsReport>> SelectTodaySessionsAsync(string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectTodaySessions?customerId=" + customerId + "&branchId=" + branchId);
            return JsonConvert.DeserializeObject<List<ClassSessionsReport>>(content);
        }
        /// <summary>
        /// Serializes the model with Json.NET's default settings. Null properties are written as
        /// null, and names follow the model's declarations or its Json.NET attributes.
        /// </summary>
        public async Task<HttpResponseMessage> InsertTeacherTimeAsync(Edu_TeacherTime time, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string timeModel = JsonConvert.SerializeObject(time);
            HttpContent content = new StringContent(timeModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            // Inserts use PUT, not POST, and return the raw response, so a failed status does not
            // throw here.
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/InsertTeacherTime", content);
            return response;
        }
        /// <summary>
        /// Unlike InsertTeacherTimeAsync, returns the unwrapped body text instead of the response.
        /// The caller never sees the status code and can only judge success from that text.
        /// </summary>
        public async Task<string> UpdateTeacherTimeAsync(Edu_TeacherTime time, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string timeModel = JsonConvert.SerializeObject(time);
            HttpContent content = new StringContent(timeModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.PutAsync(Settings.API_URL + "/api/Teacher/UpdateTeacherTime", content);
            // Uses the same backslash-and-quote unwrapping as DeleteScoresAsync, with the same
            // loss of any backslash in the text.
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Deletes by timeId alone. The DELETE's status is ignored, and the body text is returned
        /// after unwrapping.
        /// </summary>
        public async Task<string> DeleteTeacherTimeAsync(string timeId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/Teacher/DeleteTeacherTime?timeId=" + timeId);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Returns one Edu_TeacherTime by timeId, or null for a JSON null body.
        /// </summary>
        public async Task<Edu_TeacherTime> SelectTeacherTimeAsync(string timeId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectTeacherTime?timeId=" + timeId);
            return JsonConvert.DeserializeObject<Edu_TeacherTime>(content);
        }
        /// <summary>
        /// Lists every Edu_TeacherTime for one customer. The single select, update, delete and
        /// detail list all take a timeId instead.
        /// </summary>
        public async Task<List<Edu_TeacherTime>> SelectAllTeacherTimeAsync(string customerId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllTeacherTime?customerId=" + customerId);
            return JsonConvert.DeserializeObject<List<Edu_TeacherTime>>(content);
        }
        /// <summary>
        /// Follows the same PUT-and-raw-response shape as InsertTeacherTimeAsync, but serializes an
        /// Edu_TeacherTimeDtl. These rows are read back by SelectAllTeacherTimeDtlAsync with a
        /// timeId.
        /// </summary>
        public async Task<HttpResponseMessage> InsertTeacherTimeDtlAsync(Edu_TeacherTimeDtl detail, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string detailModel = JsonConvert.SerializeObject(detail);
            HttpContent content = new StringContent(detailModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/InsertTeacherTimeDtl", content);
            return response;
        }
        /// <summary>
        /// Returns the unwrapped body text rather than the response, as UpdateTeacherTimeAsync
        /// does.
        /// </summary>
        public async Task<string> UpdateTeacherTimeDtlAsync(Edu_TeacherTimeDtl detail, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string detailModel = JsonConvert.SerializeObject(detail);
            HttpContent content = new StringContent(detailModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.PutAsync(Settings.API_URL + "/api/Teacher/UpdateTeacherTimeDtl", content);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// The query key is detailId, not timeId, so deleting one detail row leaves the other rows
        /// under the same time untouched by this call.
        /// </summary>
        public async Task<string> DeleteTeacherTimeDtlAsync(string detailId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/Teacher/DeleteTeacherTimeDtl?detailId=" + detailId);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Lists the Edu_TeacherTimeDtl rows for one timeId. An empty array gives an empty list.
        /// </summary>
        public async Task<List<Edu_TeacherTimeDtl>> SelectAllTeacherTimeDtlAsync(string timeId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllTeacherTimeDtl?timeId=" + timeId);
            return JsonConvert.DeserializeObject<List<Edu_TeacherTimeDtl>>(content);
        }
        /// <summary>
        /// Returns a single Edu_OnlineClass. SelectAllClassRoomAsync sends the same classId key and
        /// returns a list of this type.
        /// </summary>
        public async Task<Edu_OnlineClass> SelectOnlineClassAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectOnlineClass?classId=" + classId);
            return JsonConvert.DeserializeObject<Edu_OnlineClass>(content);
        }
        // HOMEWORK OPERATIONS
        public async Task<List<Edu_HomeWork>> SelectAllClassHomeworkAsync(string companyId, string classId, string accessToken)
        {
            // Both companyId and classId go into the query, and both are always sent even when
            // null.
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllClassHomework?companyId=" + companyId + "&classId=" + classId);
            return JsonConvert.DeserializeObject<List<Edu_HomeWork>>(content);
        }
        /// <summary>
        /// The homework model goes as JSON in a PUT, and the raw response is returned for the
        /// caller to check.
        /// </summary>
        public async Task<HttpResponseMessage> InsertHomeworkAsync(Edu_HomeWork homework, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string hwModel = JsonConvert.SerializeObject(homework);
            HttpContent content = new StringContent(hwModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/InsertHomework", content);
            return response;
        }
        /// <summary>
        /// Returns the unwrapped body text instead of the status, like the other update methods.
        /// </summary>
        public async Task<string> UpdateHomeworkAsync(Edu_HomeWork homework, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string hwModel = JsonConvert.SerializeObject(homework);
            HttpContent content = new StringContent(hwModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.PutAsync(Settings.API_URL + "/api/Teacher/UpdateHomework", content);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Sends one DELETE keyed by Id. Deleting a homework here does not also call the file or
        /// feedback deletes below.
        /// </summary>
        public async Task<string> DeleteHomeworkAsync(string Id, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/Teacher/DeleteHomework?Id=" + Id);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Sends only the JSON form of Edu_HomeWorkFile. This call uploads no file bytes or
        /// multipart content.
        /// </summary>
        public async Task<HttpResponseMessage> InsertHomeworkFileAsync(Edu_HomeWorkFile hwFile, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string hwFileModel = JsonConvert.SerializeObject(hwFile);
            HttpContent content = new StringContent(hwFileModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/InsertHomeworkFile", content);
            return response;
        }
        /// <summary>
        /// Deletes one homework file record by its Id. The body text is returned whatever the
        /// status.
        /// </summary>
        public async Task<string> DeleteHomeworkFileAsync(string Id, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/Teacher/DeleteHomeworkFile?Id=" + Id);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// Takes the same PUT-with-JSON path as the other inserts. The raw response is returned
        /// without a status check.
        /// </summary>
        public async Task<HttpResponseMessage> InsertHomeworkFeedbackAsync(Edu_HomeWorkFeedback hwFeedback, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string hwFeedbackModel = JsonConvert.SerializeObject(hwFeedback);
            HttpContent content = new StringContent(hwFeedbackModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/InsertHomeworkFeedback", content);
            return response;
        }
        /// <summary>
        /// Deletes one feedback record by Id and returns the unwrapped body.
        /// </summary>
        public async Task<string> DeleteHomeworkFeedbackAsync(string Id, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.DeleteAsync(Settings.API_URL + "/api/Teacher/DeleteHomeworkFeedback?Id=" + Id);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// There is no insert for Edu_HomeWorkStudent in this class, only this update and the list
        /// read below. The row is sent as JSON by PUT.
        /// </summary>
        public async Task<string> UpdateHomeworkStudentAsync(Edu_HomeWorkStudent hwStudent, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string hwStudentModel = JsonConvert.SerializeObject(hwStudent);
            HttpContent content = new StringContent(hwStudentModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            var response = await client.PutAsync(Settings.API_URL + "/api/Teacher/UpdateHomeworkStudent", content);
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('"');
        }
        /// <summary>
        /// The parameter is qualified as Model.DescModel, outside the Tables and Views namespaces
        /// imported above. It is serialized like the other models and its raw response is returned.
        /// </summary>
        public async Task<HttpResponseMessage> SaveHomeworkTeacherDescAsync(Model.DescModel desc, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            string descModel = JsonConvert.SerializeObject(desc);
            HttpContent content = new StringContent(descModel);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await client.PutAsync(Settings.API_URL + "/api/Teacher/SaveHomeworkTeacherDesc", content);
            return response;
        }
        /// <summary>
        /// Lists Edu_HomeWorkStudent rows for the Id passed. UpdateHomeworkStudentAsync writes one
        /// such row back.
        /// </summary>
        public async Task<List<Edu_HomeWorkStudent>> SelectAllHomeworkStudentAsync(string Id, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);
            string content = await client.GetStringAsync(Settings.API_URL + "/api/teacher/SelectAllHomeworkStudent?Id=" + Id);
            return JsonConvert.DeserializeObject<List<Edu_HomeWorkStudent>>(content);
        }
    }
}
