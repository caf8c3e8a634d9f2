/*
 * Wraps the server's student endpoints as async calls. Each method appends an endpoint path and
 * its arguments as query values to Settings.API_URL, creates its own HttpClient on a
 * NativeMessageHandler, and attaches the caller's access token as a Bearer authorization header.
 * It then sends exactly one request. Read methods use GetStringAsync and mostly turn the body into
 * model objects with Json.NET, while a few return the body text or an int parsed from it. Write
 * and delete methods return the raw HttpResponseMessage so the caller decides what a status means.
 * The class has no fields, so calls share no state and nothing here imposes an order between them.
 */
using ModernHttpClient;
using Newtonsoft.Json;
using Solmedex.Helpers;
using Solmedex.Model;
using Solmedex.Model.Tables;
using Solmedex.Model.Views;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Solmedex.Services
{
    /// <summary>
    /// Every method takes the access token as its last argument instead of storing it. The object
    /// therefore never holds a credential, and a different token can be passed on each call.
    /// </summary>
    public class ApiStudent
    {
        /// <summary>
        /// گرفتن اطلاعات ثبت نام های ایجاد شده
        /// </summary>
        /// <param name="customer_id"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public async Task<List<Registration>> SelectAllRegistrationAsync(string customer_id, string branchId,string accessToken)
        {
            // A new client is built for each call, so the authorization header set below applies
            // only to this one request. NativeMessageHandler routes the request through the
            // platform's native HTTP stack rather than the managed one.
            var client = new HttpClient(new NativeMessageHandler());

            // With customer_id "5" and branchId "2", this gives API_URL +
            // "/api/student/SelectAllRegistration?customerId=5&branchId=2". Values are appended
            // exactly as passed, with no escaping, so callers must pass text that is already valid
            // inside a query string. Because the path starts with "/", an API_URL ending in "/"
            // would produce "//" in the URL.
            string url = Settings.API_URL + "/api/student/SelectAllRegistration?customerId=" + customer_id+ "&branchId=" + branchId;

            // Putting the token on DefaultRequestHeaders rather than on a request message works
            // here because this client instance is used for exactly one request.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            // GetStringAsync throws HttpRequestException when the status is not a success code,
            // for example 401 or 500. A failed call therefore reaches the caller as an exception,
            // never as a null or empty list.
            var content = await client.GetStringAsync(url);

            // Json.NET maps the JSON array onto Registration objects. A body of the literal null
            // yields null rather than an empty list, and a body that is not JSON throws a
            // JsonReaderException.
            var lst = JsonConvert.DeserializeObject<List<Registration>>(content);

            return lst;
        }
        /// <summary>
        /// گرفتن اطلاعات تمام ردیف های لیست انتظار
        /// </summary>
        /// <param name="customer_id"></param>
        /// <param name="branchId"></param>
        /// <returns></returns>
        public async Task<List<WaitingList>> SelectAllWaitingListAsync(string customer_id, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The query has the same shape as the registration list, customerId then branchId.
            // With "5" and "2" it ends in "SelectAllWaitingList?customerId=5&branchId=2".
            string url = Settings.API_URL + "/api/student/SelectAllWaitingList?customerId=" + customer_id + "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // The result is one WaitingList per array element. SelectWaitingListAsync returns the
            // same type for a single row, so an item from this list and a fetched row can be
            // handled alike.
            var lst = JsonConvert.DeserializeObject<List<WaitingList>>(content);

            return lst;
        }


        /// <summary>
        /// متد گرفتن اطلاعات لیست انتظار
        /// </summary>
        /// <param name="waitId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<WaitingList> SelectWaitingListAsync(string waitId, string accessToken)
        {
            // The URL is built before the client here, unlike most methods; this ordering has no
            // effect because nothing is sent until GetStringAsync runs.
            string url = Settings.API_URL + "/api/student/SelectWaitingList?id=" + waitId;

            var client = new HttpClient(new NativeMessageHandler());
            
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // This deserializes a single object, so the server must answer with a JSON object. An
            // array body makes Json.NET throw a JsonSerializationException instead of returning a
            // value.
            var item = JsonConvert.DeserializeObject<WaitingList>(content);

            return item;
        }



        /// <summary>
        /// متد گرفتن لیست کلاسها
        /// </summary>
        public async Task<List<RegistrationStudent>> SelectAllOnlineClassAsync(string customer_id, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Items come back as RegistrationStudent, the same type GetRegistrationAsync returns
            // for one registration. A list entry and a separately fetched registration therefore
            // carry the same fields.
            string url = Settings.API_URL + "/api/student/SelectAllOnlineClass?customerId=" + customer_id+ "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // An empty JSON array gives an empty list, not null, so callers can enumerate the
            // result without a null check in that case.
            var lst = JsonConvert.DeserializeObject<List<RegistrationStudent>>(content);

            return lst;

        }

        /// <summary>
        /// متد گرفتن ادیت لیست کلاسها
        /// </summary>
        public async Task<List<Edu_OnlineClass>> SelectAllClassRoomAsync(string classId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Only classId is sent, with no customer or branch. For classId "12" the query is
            // "?classId=12".
            string url = Settings.API_URL + "/api/student/SelectAllClassRoom?classId=" + classId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // This returns a list of Edu_OnlineClass for one classId, whereas
            // SelectOnlineClassAsync uses the same classId to fetch a single Edu_OnlineClass.
            var lst = JsonConvert.DeserializeObject<List<Edu_OnlineClass>>(content);

            return lst;

        }

        /// <summary>
        /// متد برگرداندن لیست زمان های کلاس براساس ثبت نام
        /// </summary>
        public async Task<List<ClassTimes>> SelectClassTimeWithRegIDAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The schedule is keyed by the registration id, not by a class id. For regId "40" the
            // query is "?regId=40".
            string url = Settings.API_URL + "/api/student/SelectClassTimeWithRegID?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<ClassTimes>>(content);

            return lst;
        }


        /// <summary>
        /// This fetches one registration by id through the SelectRegistration endpoint, passing the
        /// value under the query name "id".
        /// </summary>
        public async Task<RegistrationStudent> GetRegistrationAsync(string registration_id, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectRegistration?id=" + registration_id;

            var client = new HttpClient(new NativeMessageHandler());
           
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            
            var content = await client.GetStringAsync(url);
            
            // The body must be a single JSON object; a literal null deserializes to a null
            // RegistrationStudent, which the caller receives without any exception.
            var item = JsonConvert.DeserializeObject<RegistrationStudent>(content);

            return item;
        }


        /// <summary>
        /// گرفتن اطلاعات پرداخت ها- ثبت نام
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<CashPaymentCredit>> SelectRegPaymentsAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The result type CashPaymentCredit is shared with SelectWaitPaymentsAsync and
            // SelectExamPaymentsAsync. Code written for one of these payment lists can take the
            // others unchanged.
            string url = Settings.API_URL + "/api/student/SelectRegPayments?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<CashPaymentCredit>>(content);

            return lst;
        }

        /// <summary>
        /// گرفتن اطلاعات پرداخت ها  انتظار
        /// </summary>
        /// <param name="waitId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<CashPaymentCredit>> SelectWaitPaymentsAsync(string waitId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // This is the waiting-list counterpart of SelectRegPaymentsAsync. The id goes under
            // the query name "waitId", for example "?waitId=8".
            string url = Settings.API_URL + "/api/student/SelectWaitPayments?waitId=" + waitId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<CashPaymentCredit>>(content);

            return lst;
        }

        /// <summary>
        /// گرفتن اطلاعات حضور و غیاب سانس
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<Attendance>> SelectRegAttendanceAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Attendance rows are requested per registration. For regId "40" the URL ends in
            // "SelectRegAttendance?regId=40".
            string url = Settings.API_URL + "/api/student/SelectRegAttendance?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<Attendance>>(content);

            return lst;
        }

        /// <summary>
        /// گرفتن اطلاعات آزمون های مازاد بر ظرفیت
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<Edu_Exam>> SelectRegOtherExamAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // This uses the same regId query shape as the other registration lookups but
            // deserializes to Edu_Exam items.
            string url = Settings.API_URL + "/api/student/SelectRegOtherExam?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<Edu_Exam>>(content);

            return lst;            
        }

        /// <summary>
        /// گرفتن نمرات نهایی دانشجو
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<ScoresStudent>> SelectRegFinalScoresAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // This uses the same ScoresStudent shape as SelectRegFinalScoresAsync, keyed only by
            // regId with no exam filter.
            string url = Settings.API_URL + "/api/student/SelectRegFinalScores?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<ScoresStudent>>(content);

            return lst;
        }

        /// <summary>
        /// گرفتن نمرات دانشجو - بخشی از آزمون
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="examId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<List<ScoresStudent>> SelectRegScoresAsync(string regId, string examId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The extra examId narrows the scores to one exam of the registration. With regId "10"
            // and examId "3", the query is "?regId=10&examId=3".
            string url = Settings.API_URL + "/api/student/SelectRegScores?regId=" + regId + "&examId=" + examId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<ScoresStudent>>(content);

            return lst;
        }


        /// <summary>
        /// متد گرفتن وضعیت آزمون نهایی
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="examId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<string> GetExamStatusAsync(string regId, string examId,string accessToken)
        {
            // The query takes both ids, in the same order as SelectRegScoresAsync: regId first,
            // then examId.
            string url = Settings.API_URL + "/api/student/GetExamStatus?regId=" + regId + "&examId=" + examId;

            var client = new HttpClient(new NativeMessageHandler());

          
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

          
            var content = await client.GetStringAsync(url);

            // The body is returned as-is without JSON parsing. If the server sends a JSON string
            // literal, its surrounding quotes stay in the returned text.
            return content;
        }

        /// <summary>
        /// متد گرفتن آمار مربوط به دانشجو
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="branchId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<Dictionary<string, int>> GetStudentStatisticsAsync(string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Statistics are scoped by customer and branch, like the registration and waiting
            // lists.
            string url = Settings.API_URL + "/api/student/GetStudentStatistics?customerId=" + customerId + "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // Each JSON property becomes one dictionary key. For example, {"a":3,"b":0} gives two
            // entries. A value that cannot convert to int makes Json.NET throw.
            var dic = JsonConvert.DeserializeObject<Dictionary<string, int>>(content);

            return dic;
        }

        /// <summary>
        /// This returns a single CustomerDebtDemand object built from the customer and branch
        /// query. The body must be one JSON object.
        /// </summary>
        public async Task<CustomerDebtDemand> GetStudentDebtDemandAsync(string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/GetStudentDebtDemand?customerId=" + customerId + "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var student = JsonConvert.DeserializeObject<CustomerDebtDemand>(content);

            return student;
        }




        /// <summary>
        /// Unlike the Select methods, a non-success status does not throw here. The caller must
        /// check IsSuccessStatusCode, read Content itself, and dispose the returned response.
        /// </summary>
        public async Task<HttpResponseMessage> GetClassRoomUrlAsync(string roomId, string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Three values go in the query: roomId, customerId and branchId. With "3", "5" and
            // "2", it ends in "?roomId=3&customerId=5&branchId=2".
            string url = Settings.API_URL + "/api/student/GetClassRoomUrl?roomId=" + roomId + "&customerId=" + customerId + "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return await client.GetAsync(url);
        }

        /// <summary>
        /// This sends a new waiting-list row as a JSON PUT body, with only customerId in the query
        /// string.
        /// </summary>
        public async Task<HttpResponseMessage> InsertWaitingAsync(string customerId, Edu_WaitingList waitingList, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // StringContent encodes the serialized JSON as UTF-8 and starts with a text/plain
            // content type.
            HttpContent content = new StringContent(JsonConvert.SerializeObject(waitingList));

            // Replacing the content type with application/json lets the server read the body as
            // JSON. The new header carries no charset parameter.
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/InsertWaiting?customerId=" + customerId;

            // PutAsync does not throw on an error status. The caller receives the response
            // whatever the server answered and must inspect it.
            return await client.PutAsync(url, content);
        }

        /// <summary>
        /// This reads an AppPaymentType for one payable item, identified by id together with typ,
        /// customer, branch and company.
        /// </summary>
        public async Task<AppPaymentType> SelectPaymentInfoAsync(string customerId, string branchId, string id, string companyId, string typ, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The query lists typ before companyId, which is not the signature's order. For
            // example, it could end in "&id=9&typ=1&companyId=4".
            string url = Settings.API_URL + "/api/student/SelectPaymentInfo?customerId=" + customerId + "&branchId=" + branchId + "&id=" + id + "&typ=" + typ + "&companyId=" + companyId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);
            
            var item = JsonConvert.DeserializeObject<AppPaymentType>(content);

            return item;
        }

        /// <summary>
        /// This posts a payment from the student's credit. Every input, including UserAmount,
        /// travels in the query string.
        /// </summary>
        public async Task<HttpResponseMessage> PayFromCreditAsync(string customerId, string branchId, string id, string companyId, string UserAmount, string typ, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The body is the fixed text "ok" with StringContent's default text/plain type. The
            // server gets its data from the URL, not from this body.
            HttpContent content = new StringContent("ok");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            // UserAmount is sent exactly as the caller formatted it, for example "150000". Any
            // number formatting therefore has to happen before this call.
            string url = Settings.API_URL + "/api/student/PayFromCredit?customerId=" + customerId + "&branchId=" + branchId + "&id=" + id + "&UserAmount=" + UserAmount + "&companyId=" + companyId + "&typ=" + typ;

            // The response is returned without any check, so a failed payment shows up only in its
            // status code and content.
            var res = await client.PostAsync(url, content);

            return res;
        }


        /// <summary>
        /// This creates a registration by PUTting the serialized RegisterModel as JSON. The
        /// customer, branch and company ids travel in the query.
        /// </summary>
        public async Task<HttpResponseMessage> InsertRegistrationAsync(string customerId, string branchId, string companyId, RegisterModel registerModel, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The whole RegisterModel is serialized with Json.NET's default settings, so property
            // names in the body follow the model's own names or attributes.
            HttpContent content = new StringContent(JsonConvert.SerializeObject(registerModel));

            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/InsertRegistration?customerId=" + customerId + "&branchId=" + branchId + "&companyId=" + companyId;

            return await client.PutAsync(url, content);
        }

        /// <summary>
        /// This lists credit payments filtered by term and department in addition to customer and
        /// branch. All four ids go in the query in that order.
        /// </summary>
        public async Task<List<Credits>> SelectAllCreditPaymentAsync(string customerId, string branchId, string termId, string departmentId, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectAllCreditPayment?customerId=" + customerId + "&branchId=" + branchId + "&termId=" + termId + "&departmentId=" + departmentId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // The result is a list of Credits items. An empty array gives an empty list, and a
            // literal null gives null.
            var item = JsonConvert.DeserializeObject<List<Credits>>(content);

            return item;
        }

        /// <summary>
        /// This posts the start of an online payment. It sends gatewayId, amount, companyId, id and
        /// typ in the query and the fixed text "ok" as the body.
        /// </summary>
        public async Task<HttpResponseMessage> InsertOnlinePayAsync(string customerId, string branchId, string gatewayId, string amount, string companyId, string id, string typ, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent("ok");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            // The amount is sent as given, like UserAmount in PayFromCreditAsync. For example,
            // "&amount=250000&companyId=4&id=9&typ=1".
            string url = Settings.API_URL + "/api/student/InsertOnlinePay?customerId=" + customerId + "&branchId=" + branchId + "&gatewayId=" + gatewayId + "&amount=" + amount + "&companyId=" + companyId + "&id=" + id + "&typ=" + typ;

            return await client.PostAsync(url, content);
        }

        /// <summary>
        /// This looks up one Csh_OnlinePayment by orderId, passed as "?orderId=" plus the value.
        /// </summary>
        public async Task<Csh_OnlinePayment> SelectOnlinePaymentAsync(string orderId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/SelectOnlinePayment?orderId=" + orderId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);
            
            var item = JsonConvert.DeserializeObject<Csh_OnlinePayment>(content);

            return item;
        }

        /// <summary>
        /// This lists free-exam details with the same four filters as SelectAllCreditPaymentAsync:
        /// customerId, branchId, termId and departmentId.
        /// </summary>
        public async Task<List<FreeExamDetails>> SelectAllFreeExamDetailsAsync(string customerId, string branchId, string termId, string departmentId, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectAllFreeExamDetails?customerId=" + customerId + "&branchId=" + branchId + "&termId=" + termId + "&departmentId=" + departmentId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<FreeExamDetails>>(content);

            return item;
        }

        /// <summary>
        /// This fetches one FreeExamDetails by id. Its type matches the items of
        /// SelectAllFreeExamDetailsAsync, so a list entry and a single fetch carry the same fields.
        /// </summary>
        public async Task<FreeExamDetails> SelectFreeExamDetailsAsync(string Id, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectFreeExamDetails?Id=" + Id;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<FreeExamDetails>(content);

            return item;
        }

        /// <summary>
        /// Scores need both ids. For examId "3" and freeExamdtlId "15", the query is
        /// "?examId=3&amp;freeExamdtlId=15".
        /// </summary>
        public async Task<List<Edu_FreeExamScore>> SelectFreeExamScoresAsync(string examId, string freeExamdtlId, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectFreeExamScores?examId=" + examId + "&freeExamdtlId=" + freeExamdtlId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_FreeExamScore>>(content);

            return item;
        }

        /// <summary>
        /// The condition comes back as raw text, not parsed JSON, in the same way as
        /// GetExamStatusAsync.
        /// </summary>
        public async Task<string> SelectFreeExamConditionAsync(string freeExamdtlId, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectFreeExamCondition?freeExamdtlId=" + freeExamdtlId;
            
            var client = new HttpClient(new NativeMessageHandler());
            
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);
            
            return content;
        }

        /// <summary>
        /// This returns CashPaymentCredit items like the registration and waiting payment lists,
        /// but keyed by customer, branch and an exam-related Id.
        /// </summary>
        public async Task<List<CashPaymentCredit>> SelectExamPaymentsAsync(string customerId, string branchId, string Id, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectExamPayments?customerId=" + customerId + "&branchId=" + branchId + "&Id=" + Id;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<CashPaymentCredit>>(content);

            return item;
        }

        /// <summary>
        /// This posts an exam registration whose inputs, including regType, are all in the query
        /// string. The body is the fixed text "ok".
        /// </summary>
        public async Task<HttpResponseMessage> RegisterExamAsync(string customerId, string branchId, string Id, string regType, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent("ok");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/RegisterExam?customerId=" + customerId + "&branchId=" + branchId + "&Id=" + Id + "&regType=" + regType;

            return await client.PostAsync(url, content);
        }

        /// <summary>
        /// This lists certificate issues for a customer, branch and company. The response is
        /// returned as Edu_CertificateIssue items.
        /// </summary>
        public async Task<List<Edu_CertificateIssue>> SelectAllCertificateIssueAsync(string customerId, string branchId, string companyId, string accessToken)
        {
            HttpClient client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/SelectAllCertificateIssue?customerId=" + customerId + "&branchId=" + branchId + "&companyId=" + companyId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            // The variable name res differs from the other methods, but the step is the same:
            // GetStringAsync throws on a non-success status before any deserialization.
            var res = await client.GetStringAsync(url);

            var lst = JsonConvert.DeserializeObject<List<Edu_CertificateIssue>>(res);

            return lst;
        }

        /// <summary>
        /// This fetches one Edu_CertificateIssue by Id, the same type as the items of
        /// SelectAllCertificateIssueAsync.
        /// </summary>
        public async Task<Edu_CertificateIssue> SelectCertificateIssueAsync(string Id, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/SelectCertificateIssue?Id=" + Id;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<Edu_CertificateIssue>(content);

            return item;
        }

        /// <summary>
        /// This posts a certificate request with customer, branch, company and Id in the query and
        /// "ok" as the body. The caller must check the returned status.
        /// </summary>
        public async Task<HttpResponseMessage> CertificateRequestAsync(string customerId, string branchId, string companyId, string Id, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent("ok");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/CertificateRequest?customerId=" + customerId + "&branchId=" + branchId + "&companyId=" + companyId + "&Id=" + Id;

            return await client.PostAsync(url, content);
        }

        /// <summary>
        /// متد حذف لیست انتظار
        /// </summary>
        /// <param name="waitId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> DeleteWaitingAsync(string waitId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // A DELETE carries no body here; the target row is identified only by waitId in the
            // query, for example "?waitId=8".
            string url = Settings.API_URL + "/api/student/DeleteWaiting?waitId=" + waitId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            // DeleteAsync returns the response on any status, so a refused delete does not throw
            // and must be detected from the status code.
            return await client.DeleteAsync(url);
        }

        /// <summary>
        /// متد حذف ثبت نام
        /// </summary>
        /// <param name="regId"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> DeleteRegistrationAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The registration to remove is named only by regId in the query. As with
            // DeleteWaitingAsync, the returned response has to be checked.
            string url = Settings.API_URL + "/api/student/DeleteRegistration?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return await client.DeleteAsync(url);
        }

        /// <summary>
        /// متد حضور و عدم حضور در سانس
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="confirmed"></param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> SessionConfirmAsync(string sessionId, string confirmed, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // The confirmed value is sent twice, in the body and in the query. For confirmed
            // "true", the body is "confirmed=true" with a text/plain type (not form-encoded), and
            // the URL ends in "&confirmed=true".
            HttpContent content = new StringContent("confirmed=" + confirmed);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/SessionConfirm?sessionId=" + sessionId + "&confirmed=" + confirmed;

            // PUT is used rather than POST. The response is returned unchecked, like the other
            // write methods.
            return await client.PutAsync(url, content);
        }

        public async Task<List<ClassSessionStudents>> SelectTodaySessionsAsync(string customerId, string branchId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            // Today's sessions are scoped by customer and branch. Which day counts as today is
            // decided by the server, since no date is sent.
            string url = Settings.API_URL + "/api/student/SelectTodaySessions?customerId=" + customerId + "&branchId=" + branchId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<ClassSessionStudents>>(content);

            return item;
        }

        /// <summary>
        /// The parameter is regId, but it goes under the query name "id", for example "?id=40".
        /// </summary>
        public async Task<RegistrationPrices> SelectRegistrationPricesAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/SelectRegistrationPrices?id=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<RegistrationPrices>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن ادیت کلاس
        /// </summary>
        public async Task<Edu_OnlineClass> SelectOnlineClassAsync(string classId, string accessToken)
        {
            // This fetches a single Edu_OnlineClass by classId, using the same query name as
            // SelectAllClassRoomAsync.
            string url = Settings.API_URL + "/api/student/SelectOnlineClass?classId=" + classId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<Edu_OnlineClass>(content);

            return item;
        }
        /// <summary>
        /// متد گرفتن تمام تکالیفی که تاریخ شروع بارگزاری تکلیف برای آن ها رسیده
        /// </summary>
        public async Task<List<Edu_HomeWork>> SelectStudentHomeworksAsync(string pageNo,string rowCount, string customerId, string branchId, string classId, string accessToken)
        {
            // The paging values go last in the query. With pageNo "2" and rowCount "10", the URL
            // ends in "&classId=12&pageNo=2&rowCount=10". GetStudentHomeworksCountAsync takes the
            // same filters without paging and gives the total.
            string url = Settings.API_URL + "/api/student/SelectStudentHomeworks?customerId=" + customerId + "&branchId=" + branchId + "&classId=" + classId+ "&pageNo="+ pageNo + "&rowCount="+ rowCount;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_HomeWork>>(content);

            return item;
        }

        /// <summary>
        /// This returns the number of homeworks matching the same customer, branch and class
        /// filters as SelectStudentHomeworksAsync, with no paging values.
        /// </summary>
        public async Task<int> GetStudentHomeworksCountAsync(string customerId, string branchId, string classId, string accessToken)
        {
            string url = Settings.API_URL + "/api/student/GetStudentHomeworksCount?customerId=" + customerId + "&branchId=" + branchId + "&classId=" + classId ;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);
            
            // int.Parse uses the current culture and allows surrounding whitespace. A body of 7
            // gives 7, while a JSON-quoted "7" or an empty body throws FormatException.
            return int.Parse(content);
        }

        /// <summary>
        /// متد گرفتن اطلاعات تکلیف
        /// </summary>
        public async Task<Edu_HomeWork> SelectHomeworkAsync(string hwId, string accessToken)
        {
            // The homework id goes under the query name "Id", for example "?Id=21".
            string url = Settings.API_URL + "/api/student/SelectHomework?Id=" + hwId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<Edu_HomeWork>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن فایل های تکلیف
        /// </summary>
        public async Task<List<Edu_HomeWorkFile>> SelectAllHomeworkFilesAsync(string hwId, string accessToken)
        {
            // This uses the same "Id" query name and homework id as SelectHomeworkAsync but
            // returns the homework's attached files.
            string url = Settings.API_URL + "/api/student/SelectAllHomeworkFiles?Id=" + hwId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_HomeWorkFile>>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن اطلاعات حل یک تکلیف توسط دانشجو
        /// </summary>
        public async Task<List<Edu_HomeWorkStudent>> SelectHomeworkStudentAsync(string hwId, string customerId, string accessToken)
        {
            // The customerId comes first and the homework id second, under "Id". The result is a
            // list even though it concerns one student's answer to one homework.
            string url = Settings.API_URL + "/api/student/SelectHomeworkStudent?customerId=" + customerId + "&Id=" + hwId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_HomeWorkStudent>>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن فایل های تکلیف دانشجو
        /// </summary>
        public async Task<List<Edu_HomeWorkStudentFile>> SelectAllHomeworkStudentFilesAsync(string hwsId, string accessToken)
        {
            // Here "Id" carries the homework-student id (hwsId), not the homework id. Passing a
            // homework id would address a different record.
            string url = Settings.API_URL + "/api/student/SelectAllHomeworkStudentFiles?Id=" + hwsId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_HomeWorkStudentFile>>(content);

            return item;
        }
        /// <summary>
        /// متد گرفتن بازخورد های تکلیف
        /// </summary>
        public async Task<List<Edu_HomeWorkFeedback>> SelectAllHomeworkFeedbackAsync(string hwsId, string accessToken)
        {
            // Feedback is also keyed by the homework-student id, like
            // SelectAllHomeworkStudentFilesAsync.
            string url = Settings.API_URL + "/api/student/SelectAllHomeworkFeedback?Id=" + hwsId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<Edu_HomeWorkFeedback>>(content);

            return item;
        }

        /// <summary>
        /// متد ایجاد حل دانشجو
        /// </summary>
        public async Task<HttpResponseMessage> InsertHomeworkStudentAsync(Edu_HomeWorkStudent hwStudent, string accessToken)
        {
            // No query values are sent. The student, homework and any other identifying fields all
            // travel inside the serialized Edu_HomeWorkStudent body.
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent(JsonConvert.SerializeObject(hwStudent));

            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/InsertHomeworkStudent";

            return await client.PutAsync(url, content);
        }

        /// <summary>
        /// متد ذخیره فایل حل دانشجو
        /// </summary>
        public async Task<HttpResponseMessage> SaveHomeworkStudentFileAsync(Edu_HomeWorkStudentFile attachment, string accessToken)
        {
            // The attachment is sent as one JSON object, so any file data it holds is serialized
            // into the body together with its other fields.
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent(JsonConvert.SerializeObject(attachment));

            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/SaveHomeworkStudentFile";

            return await client.PutAsync(url, content);
        }

        /// <summary>
        /// متد ذخیره توضیحات حل دانشجو
        /// </summary>
        public async Task<HttpResponseMessage> SaveHomeworkStudentDescAsync(DescModel desc, string accessToken)
        {
            // A DescModel is PUT as JSON to the description endpoint. The server reads every
            // identifying field from that body.
            var client = new HttpClient(new NativeMessageHandler());

            HttpContent content = new StringContent(JsonConvert.SerializeObject(desc));

            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            string url = Settings.API_URL + "/api/student/SaveHomeworkStudentDesc";

            return await client.PutAsync(url, content);
        }

        /// <summary>
        /// متد حذف فایل حل دانشجو
        /// </summary>
        public async Task<HttpResponseMessage> DeleteHomeworkStudentFileAsync(string Id, string accessToken)
        {
            // This removes one student file by Id, using DELETE with no body, and returns the
            // response unchecked.
            var client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/DeleteHomeworkStudentFile?Id=" + Id;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return await client.DeleteAsync(url);
        }
        /// <summary>
        /// This returns the server's answer as raw text. Unlike the delete and insert methods, a
        /// non-success status throws from GetStringAsync here.
        /// </summary>
        public async Task<string> CanPayRegistrationAsync(string regId, string accessToken)
        {
            var client = new HttpClient(new NativeMessageHandler());

            string url = Settings.API_URL + "/api/student/CanPayRegistration?regId=" + regId;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            return await client.GetStringAsync(url);
        }

        /// <summary>
        /// متد گرفتن اطلاعات فایل های ضبط جلسات
        /// </summary>
        public async Task<List<ACRecording>> SelectAllAdobeRecordAsync(string customerId, long serverId, string meetingId, string accessToken)
        {
            // serverId is a long, and concatenation writes it as decimal text. For serverId 7 and
            // meetingId "m1", the query is "?customerId=5&serverId=7&meetingId=m1".
            string url = Settings.API_URL + "/api/student/SelectAllAdobeRecord?customerId=" + customerId + "&serverId=" + serverId + "&meetingId=" + meetingId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // The result is deserialized into ACRecording items. The BBB variant below uses the
            // same query but its own BBBRecording type.
            var item = JsonConvert.DeserializeObject<List<ACRecording>>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن اطلاعات فایل های ضبط جلسات
        /// </summary>
        public async Task<List<BBBRecording>> SelectAllBBBRecordAsync(string customerId, long serverId, string meetingId, string accessToken)
        {
            // This is the same query as SelectAllAdobeRecordAsync, but it reaches the
            // SelectAllBBBRecord endpoint and deserializes into BBBRecording.
            string url = Settings.API_URL + "/api/student/SelectAllBBBRecord?customerId=" + customerId + "&serverId=" + serverId + "&meetingId=" + meetingId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            var item = JsonConvert.DeserializeObject<List<BBBRecording>>(content);

            return item;
        }

        /// <summary>
        /// متد گرفتن آدرس سرور آنلاین
        /// </summary>
        public async Task<string> GetOnlineServerURLAsync(string serverId, string accessToken)
        {
            // Here serverId is passed as a string, unlike the long used by the recording methods.
            // For "7", the query is "?serverId=7".
            string url = Settings.API_URL + "/api/student/GetOnlineServerURL?serverId=" + serverId;

            var client = new HttpClient(new NativeMessageHandler());

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            var content = await client.GetStringAsync(url);

            // The server address is returned as raw text. If it is sent as a JSON string literal,
            // its quotes remain in the value.
            return content;
        }

    }
}
