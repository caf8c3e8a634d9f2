/*
 * Wraps the server's customer endpoints, all under Settings.API_URL plus "/api/customer/", as
 * async methods that take the caller's access token. Each method builds its own HttpClient on a
 * NativeMessageHandler and sets the token as a Bearer authorization header, so calls share no
 * state and need no set order. Read methods fetch with GetStringAsync and turn the JSON body into
 * model lists or objects with Json.NET. Write methods send JSON or a fixed text body with PUT or
 * DELETE, then either return the body with backslashes and outer quotes stripped or hand back the
 * raw response.
 */
using ModernHttpClient;
using Newtonsoft.Json;
using Solmedex.Helpers;
using Solmedex.Model.Tables;
using Solmedex.Model.Views;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace Solmedex.Services
{
    public class ApiCustomer
    {
         
        /// <summary>
        /// Reports whether the server marks the customer as a teacher in the given branch,
        /// returning true only when the response body is exactly the text 1.
        /// </summary>
        public async Task<bool> isCustomerTeacherAsync(string branchId, string customerId,string accessToken)
        {
           

            // A fresh client per call carries this token only, so a token passed to one method
            // never reaches another call.
            var httpClient = new HttpClient(new NativeMessageHandler())
            {
               DefaultRequestHeaders= { Authorization=new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            // GetStringAsync throws HttpRequestException on a non-success status, so a rejected
            // token surfaces as an exception, not as false; branchId and customerId are appended
            // without escaping, so they must already be URL-safe.
            string teacherStatus = await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/isCustomerTeacher?branchId=" + branchId + "&customerId="+customerId);
            // The comparison is exact: a body of 1 gives true, while a quoted "1", 1 with a
            // trailing newline, or 0 all give false.
            return teacherStatus == "1";
        }
        public async Task<Pub_Customer> SelectCustomerAsync(long customerId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization=new AuthenticationHeaderValue("Bearer", accessToken)}
              
            };
            var data = 
                await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectCustomer?customerId="+customerId);
            
            // Json.NET returns null for a body of null, so callers get null rather than an
            // exception when the server sends no customer.
            return JsonConvert.DeserializeObject<Pub_Customer>(data);
        }


        public async Task<string> GetCustomerCreditAsync(string customerId,string branchId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization=new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data =
                await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/GetCustomerCredit?customerId=" + customerId + "&branchId="+branchId);

            // The body comes back untouched; unlike the write methods there is no quote stripping,
            // so a JSON string reply such as "150" keeps its quote marks.
            return data;
        }

        public async Task<List<Pub_Branch>> SelectAllCustomerBranchAsync(string username, long companyId,string accessToken)
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = 
                await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerBranch?username="+Uri.EscapeDataString(username)+"&companyId="+ companyId);
            return JsonConvert.DeserializeObject<List<Pub_Branch>>(data);
        }

        /// <summary>
        /// kind defaults to the literal text no, which is sent as the kind parameter whenever the
        /// caller leaves it out.
        /// </summary>
        public async Task<List<Pub_Branch>> SelectAllCustomerBranchWithKindAsync(string username, long companyId,string accessToken,string kind="no")
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = 
                await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerBranchWithKind?username="+Uri.EscapeDataString(username)+"&companyId="+ companyId+"&kind="+kind);
            return JsonConvert.DeserializeObject<List<Pub_Branch>>(data);
        }

        public async Task<List<Pub_Company>> SelectCustomerCompanyAsync(string userId,string accessToken)
        {
            

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders={ Authorization = new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = 
                await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectCustomerCompany?userId="+userId); 
            return JsonConvert.DeserializeObject<List<Pub_Company>>(data);
        }

        public async Task<List<CustomerPhone>> SelectAllCustomerPhoneAsync(string customerId,string accessToken)
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            // Returns the phone list for one customer; an empty JSON array gives an empty list,
            // not null.
            var data = await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerPhone?customerId="+customerId);
            
            return JsonConvert.DeserializeObject<List<CustomerPhone>>(data);
        }


        public async Task<Pub_CustomerPhoneRel>SelectCustomerPhoneAsync(string phoneId,string accessToken)
        {
            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            // Fetches a single phone relation by its id; the result type differs from the
            // CustomerPhone items in the list call.
            var data = await httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectCustomerPhone?phoneId="+phoneId);

            return JsonConvert.DeserializeObject<Pub_CustomerPhoneRel>(data);
        }

        public async Task<List<Pub_EducationHistory>> SelectAllEducationHistoryAsync(string customerId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await 
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllEducationHistory?customerId="+customerId);
            
            return JsonConvert.DeserializeObject<List<Pub_EducationHistory>>(data);
        }

        public async Task<Pub_EducationHistory>SelectEducationHistoryAsync(string eduId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await 
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectEducationHistory?eduId="+eduId);
            
            return JsonConvert.DeserializeObject<Pub_EducationHistory>(data);
        }

        public async Task<List<CustomerTag>> SelectAllCustomerTagAsync(string customerId,string branchId,string accessToken)
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerTag?customerId="+customerId+"&branchId="+branchId);

            return JsonConvert.DeserializeObject<List<CustomerTag>>(data);
        }

        public async Task<List<CustomerDiscount>> SelectAllCustomerDiscountAsync(string customerId,string branchId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerDiscount?customerId="+customerId+"&branchId="+branchId);

            return JsonConvert.DeserializeObject<List<CustomerDiscount>>(data);
        }

        public async Task<List<CustomerAttachment>> SelectAllCustomerAttachmentAsync(string customerId, string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerAttachment?customerId=" + customerId);

            return JsonConvert.DeserializeObject<List<CustomerAttachment>>(data);
        }

        public async Task<List<CustomerGrade>> SelectAllCustomerGradeAsync(string customerId,string accessToken)
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerGrade?customerId=" + customerId);

            return JsonConvert.DeserializeObject<List<CustomerGrade>>(data);
        }

        public async Task<List<CourseStudent>> SelectAllCustomerAssessmentAsync(string customerId, string branchId, string companyId,string accessToken)
        {
             

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            var data = await
                httpClient.GetStringAsync(Settings.API_URL + "/api/customer/SelectAllCustomerAssessment?customerId=" + customerId + "&branchId=" + branchId + "&companyId=" + companyId);

            return JsonConvert.DeserializeObject<List<CourseStudent>>(data);
        }

        public async Task<string> UpdateCustomerAsync(string customerId, string branchId, Pub_Customer customer,string accessToken)
        {
          

            var httpClient = new HttpClient(new NativeMessageHandler());
            // The whole customer object is serialized to JSON as the PUT body, so every property
            // in Pub_Customer is sent, not only the changed ones.
            var param = new StringContent(JsonConvert.SerializeObject(customer));
            // Replaces StringContent's default text/plain type so the server reads the body as
            // JSON.
            param.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            // PutAsync does not throw on an error status; whatever body the server returns passes
            // through the cleanup below unchanged in meaning.
            HttpResponseMessage response = await httpClient.PutAsync(
                Settings.API_URL + "/api/customer/UpdateCustomer?customerId=" + customerId + "&branchId="+branchId,
                param);
         
          // Removes every backslash and then any leading or trailing double quotes, turning a JSON
          // string reply such as "\"ok\"" into ok; a body "a\"b" with outer quotes becomes a"b.
          return  response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        public async Task<string> SaveCustomerPhoneAsync(string customerId,CustomerPhone phone,string accessToken)
        {
          

            // Saves one phone for the customer given in the query string, while the phone itself
            // travels as JSON in the body.
            var httpClient = new HttpClient(new NativeMessageHandler());
            var param = new StringContent(JsonConvert.SerializeObject(phone));
            param.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await httpClient.PutAsync(
                Settings.API_URL + "/api/customer/SaveCustomerPhone?customerId=" + customerId,
                param);
           
          return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        public async Task<string>DeleteCustomerPhoneAsync(string phoneId,string accessToken)
        {
           

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
                 
            };
           
           

            // A DELETE with the phone id in the query string and no body; the reply is cleaned the
            // same way as the PUT replies.
            HttpResponseMessage response = await httpClient.DeleteAsync(Settings.API_URL + "/api/customer/DeleteCustomerPhone?phoneId=" + phoneId  );

            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        /// <summary>
        /// The history object carries its own identifiers, so the URL has no query parameters.
        /// </summary>
        public async Task<string> SaveEducationHistoryAsync(Pub_EducationHistory history,string accessToken)
        {
          

            var httpClient = new HttpClient(new NativeMessageHandler());
            var param = new StringContent(JsonConvert.SerializeObject(history));
            param.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await httpClient.PutAsync(
                Settings.API_URL + "/api/customer/SaveEducationHistory",
                param);
            
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');

        }

        public async Task<string> DeleteEducationHistoryAsync(string historyId,string accessToken)
        {
          

            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };
            // historyId is appended unescaped, like the other ids.
            HttpResponseMessage response = await httpClient.DeleteAsync(
                Settings.API_URL + "/api/customer/DeleteEducationHistory?historyId=" + historyId
                );
            return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        /// <summary>
        /// Sends the attachment record as JSON; the URL holds no customer id, so the record itself
        /// must identify its owner.
        /// </summary>
        public async Task<string> SaveCustomerAttachmentAsync(CustomerAttachment attachment, string accessToken)
        {
          

            var httpClient = new HttpClient(new NativeMessageHandler());
            var param = new StringContent(JsonConvert.SerializeObject(attachment));
            param.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await httpClient.PutAsync(
                Settings.API_URL + "/api/customer/SaveCustomerAttachment",
                param);
         
           return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        /// <summary>
        /// Points the customer picture at an already stored file name, which is escaped because
        /// file names may hold spaces or reserved characters.
        /// </summary>
        public async Task<string>UpdateCustomerPicAsync(string customerId,string filename,string accessToken)
        {
          

            var httpClient = new HttpClient(new NativeMessageHandler());
            // The text pic is only a placeholder body sent as text/plain; the real inputs are the
            // query parameters.
            var param = new StringContent("pic");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            HttpResponseMessage response = await httpClient.PutAsync(
                Settings.API_URL + "/api/customer/UpdateCustomerPic?customerId=" + customerId + "&filename=" + Uri.EscapeDataString(filename),
                param);
           
           return response.Content.ReadAsStringAsync().Result.Replace("\\", "").Trim('\"');
        }

        public async Task<HttpResponseMessage>InsertAttendanceAsync(App_Attendance attendance,string accessToken)
        {
            var httpClient = new HttpClient(new NativeMessageHandler());
            var param = new StringContent(JsonConvert.SerializeObject(attendance));
            param.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            // Posts one attendance record as JSON with PUT.
            var response = await httpClient.PutAsync(Settings.API_URL + "/api/customer/InsertAttendance", param);
            // The raw response is returned without reading the body, so the caller checks the
            // status and reads or disposes the content.
            return response;
        }

        public async Task<List<App_Attendance>> SelectAllAppAttendanceAsync(string branchId,string customerId,string adate,string kind,string accessToken)
        {
            var httpClient = new HttpClient(new NativeMessageHandler())
            {
                DefaultRequestHeaders = { Authorization =new AuthenticationHeaderValue("Bearer", accessToken)}
            };

            // adate and kind are passed through as given text, so the caller must format the date
            // the way the server expects.
            var data = await httpClient.GetStringAsync(
                Settings.API_URL + "/api/customer/SelectAllAppAttendance?branchId=" +
                branchId + "&customerId=" + customerId + "&adate=" + adate + "&kind="+kind);
            return JsonConvert.DeserializeObject<List<App_Attendance>>(data);
        }

        /// <summary>
        /// description defaults to the literal text no, which is escaped and sent when no
        /// description is given.
        /// </summary>
        public async Task<HttpResponseMessage>ConfirmPaymentAsync(string paymentId,string confirm,string accessToken,string description="no")
        {
            var httpClient = new HttpClient(new NativeMessageHandler());
            // The body true is a fixed placeholder; paymentId, confirm and description in the
            // query string carry the request.
            var param = new StringContent("true");
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            var response = await httpClient.PutAsync(Settings.API_URL + "/api/customer/ConfirmPayment?paymentId="+paymentId+"&confirm="+confirm+"&description="+Uri.EscapeDataString(description), param);
            // As with attendance, the caller receives the unread response and decides success from
            // its status.
            return response;
        }
    }
}
