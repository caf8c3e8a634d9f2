// Stand-in for the Solmedex web API server, which cannot be had here. It holds tables in memory,
// loaded from a JSON data file ({ "Table": [ { "Column": value } ] }, default: data.json beside it),
// and answers every service method of ApiCustomer, ApiStudent and ApiTeacher through one engine
// and the route table below. Every answer comes from the data file or from earlier writes.
// Start: dotnet run --project stubs/SolmedexApi -- --urls http://127.0.0.1:5080 [data file]
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using Route = (string Verb, string Path, string Kind, string Table, string Map);

var file = args.Length % 2 == 1 ? args[^1] : Path.Combine(AppContext.BaseDirectory, "data.json");
var db = JsonNode.Parse(File.ReadAllText(file))!.AsObject();
var app = WebApplication.Create(args[..(args.Length & ~1)]);

// Verb, path, kind, table, and which query parameter compares with (or writes) which column:
// "param=Column", or "param=Table.Column>Column" where the parameter names a row of Table by its
// _ID column and that row's Column is compared. Writes take a mapped parameter from the JSON body
// when the query lacks it. The kinds: list, one, page, count, save, delete, stat (a count a table),
// and flag:, sum:, col: over a column of the matching rows.
Route[] routes =
[
    ("GET", "customer/isCustomerTeacher", "flag:Customer_IsTeacher", "Pub_Customer", "customerId=Customer_ID"),
    ("GET", "customer/SelectCustomer", "one", "Pub_Customer", "customerId=Customer_ID"),
    ("PUT", "customer/UpdateCustomer", "save", "Pub_Customer", "customerId=Customer_ID"),
    ("PUT", "customer/UpdateCustomerPic", "save", "Pub_Customer", "customerId=Customer_ID&filename=Customer_Picture"),
    ("GET", "customer/GetCustomerCredit", "sum:Credit_Price", "Credits", "customerId=Credit_Customer_Ref&branchId=Credit_Branch_Ref"),
    ("GET", "customer/SelectCustomerCompany", "list", "Pub_Company", "userId=Customer_UserID"),
    ("GET", "customer/SelectAllCustomerBranch", "list", "Pub_Branch", "username=Customer_NCode&companyId=Branch_Company_Ref"),
    ("GET", "customer/SelectAllCustomerBranchWithKind", "list", "Pub_Branch", "username=Customer_NCode&companyId=Branch_Company_Ref&kind=CustomerBranchRel_Kind"),
    ("GET", "customer/SelectAllCustomerPhone", "list", "Pub_CustomerPhoneRel", "customerId=CustomerPhoneRel_Customer_Ref"),
    ("GET", "customer/SelectCustomerPhone", "one", "Pub_CustomerPhoneRel", "phoneId=CustomerPhoneRel_ID"),
    ("PUT", "customer/SaveCustomerPhone", "save", "Pub_CustomerPhoneRel", "customerId=CustomerPhoneRel_Customer_Ref"),
    ("DELETE", "customer/DeleteCustomerPhone", "delete", "Pub_CustomerPhoneRel", "phoneId=CustomerPhoneRel_ID"),
    ("GET", "customer/SelectAllEducationHistory", "list", "Pub_EducationHistory", "customerId=EducationHistory_Customer_Ref"),
    ("GET", "customer/SelectEducationHistory", "one", "Pub_EducationHistory", "eduId=EducationHistory_ID"),
    ("PUT", "customer/SaveEducationHistory", "save", "Pub_EducationHistory", ""),
    ("DELETE", "customer/DeleteEducationHistory", "delete", "Pub_EducationHistory", "historyId=EducationHistory_ID"),
    ("GET", "customer/SelectAllCustomerAttachment", "list", "Pub_CustomerAttachment", "customerId=CustomerAttachment_Customer_Ref"),
    ("PUT", "customer/SaveCustomerAttachment", "save", "Pub_CustomerAttachment", ""),
    ("GET", "customer/SelectAllCustomerTag", "list", "CustomerTag", "customerId=CustomerTagRel_Customer_Ref&branchId=Tag_Branch_Ref"),
    ("GET", "customer/SelectAllCustomerDiscount", "list", "CustomerDiscount", "customerId=CustomerDiscountRel_Customer_Ref&branchId=DiscountType_Branch_Ref"),
    ("GET", "customer/SelectAllCustomerGrade", "list", "CustomerGrade", "customerId=CustomerGrade_Customer_Ref"),
    ("GET", "customer/SelectAllCustomerAssessment", "list", "CourseStudent", "customerId=CourseStudent_Customer_Ref&branchId=CourseStudent_Branch_Ref&companyId=Course_Company_Ref"),
    ("PUT", "customer/InsertAttendance", "save", "App_Attendance", ""),
    ("GET", "customer/SelectAllAppAttendance", "list", "App_Attendance", "branchId=Attendance_Branch_Ref&customerId=Attendance_Customer_Ref&adate=Attendance_Date&kind=Attendance_Kind"),
    ("PUT", "customer/ConfirmPayment", "save", "Csh_Payment", "paymentId=Payment_ID&confirm=Cash_Confirmed&description=Cash_Description"),

    ("GET", "student/SelectAllRegistration", "list", "Edu_Registration", "customerId=Registration_Customer_Ref&branchId=Registration_Branch_Ref"),
    ("GET", "student/SelectRegistration", "one", "Edu_Registration", "id=Registration_ID"),
    ("PUT", "student/InsertRegistration", "save", "Edu_Registration", "customerId=Registration_Customer_Ref&branchId=Registration_Branch_Ref&ClassId=Registration_Class_Ref"),
    ("DELETE", "student/DeleteRegistration", "delete", "Edu_Registration", "regId=Registration_ID"),
    ("GET", "student/SelectRegistrationPrices", "one", "Classes", "id=Edu_Registration.Registration_Class_Ref>Class_ID"),
    ("GET", "student/CanPayRegistration", "flag:Registration_CanPay", "Edu_Registration", "regId=Registration_ID"),
    ("GET", "student/SelectClassTimeWithRegID", "list", "ClassTimes", "regId=Edu_Registration.Registration_Class_Ref>ClassTime_Class_Ref"),
    ("GET", "student/SelectAllWaitingList", "list", "Edu_WaitingList", "customerId=WaitingList_Customer_Ref&branchId=WaitingList_Branch_Ref"),
    ("GET", "student/SelectWaitingList", "one", "Edu_WaitingList", "id=WaitingList_ID"),
    ("PUT", "student/InsertWaiting", "save", "Edu_WaitingList", "customerId=WaitingList_Customer_Ref"),
    ("DELETE", "student/DeleteWaiting", "delete", "Edu_WaitingList", "waitId=WaitingList_ID"),
    ("GET", "student/SelectRegPayments", "list", "Csh_Payment", "regId=Payment_Registration_Ref"),
    ("GET", "student/SelectWaitPayments", "list", "Csh_Payment", "waitId=Payment_WaitingList_Ref"),
    ("GET", "student/SelectPaymentInfo", "one", "AppPaymentType", "branchId=AppPaymentType_Branch_Ref"),
    ("POST", "student/PayFromCredit", "save", "Csh_Payment", "customerId=Payment_Customer_Ref&branchId=Payment_Branch_Ref&id=Payment_Registration_Ref&UserAmount=Payment_Price"),
    ("POST", "student/InsertOnlinePay", "save", "Csh_OnlinePayment", "customerId=OnlinePayment_Customer_Ref&branchId=OnlinePayment_Branch_Ref&gatewayId=OnlinePayment_Gateway_Ref&amount=OnlinePayment_Price&id=OnlinePayment_Item_Ref&typ=OnlinePayment_Type"),
    ("GET", "student/SelectOnlinePayment", "one", "Csh_OnlinePayment", "orderId=OnlinePayment_ID"),
    ("GET", "student/SelectAllCreditPayment", "list", "Credits", "customerId=Credit_Customer_Ref&branchId=Credit_Branch_Ref&termId=Credit_Term_Ref&departmentId=Credit_Department_Ref"),
    ("GET", "student/SelectRegAttendance", "list", "Edu_Attendance", "regId=Attendance_Registration_Ref"),
    ("PUT", "student/SessionConfirm", "save", "Edu_ClassSessionStudent", "sessionId=ClassSessionStudent_ID&confirmed=ClassSessionStudent_Confirmed"),
    ("GET", "student/SelectTodaySessions", "list", "Edu_ClassSessionStudent", "customerId=ClassSessionStudent_Customer_Ref&branchId=ClassSessionStudent_Branch_Ref"),
    ("GET", "student/SelectRegOtherExam", "list", "Edu_Exam", "regId=Edu_Registration.Registration_Class_Ref>Exam_Class_Ref"),
    ("GET", "student/SelectRegFinalScores", "list", "Edu_Score", "regId=Score_Registration_Ref"),
    ("GET", "student/SelectRegScores", "list", "Edu_Score", "regId=Score_Registration_Ref&examId=Score_Exam_Ref"),
    ("GET", "student/GetExamStatus", "count", "Edu_Score", "regId=Score_Registration_Ref&examId=Score_Exam_Ref"),
    ("GET", "student/GetStudentStatistics", "stat", "Edu_Registration", "customerId=Registration_Customer_Ref&branchId=Registration_Branch_Ref"),
    ("GET", "student/GetStudentStatistics", "stat", "Edu_WaitingList", "customerId=WaitingList_Customer_Ref&branchId=WaitingList_Branch_Ref"),
    ("GET", "student/GetStudentStatistics", "stat", "Edu_CertificateIssue", "customerId=CertificateIssue_Customer_Ref&branchId=CertificateIssue_Branch_Ref"),
    ("GET", "student/GetStudentDebtDemand", "one", "CustomerDebtDemand", "customerId=Customer_ID&branchId=CustomerBranchRel_Branch_Ref"),
    ("GET", "student/SelectAllOnlineClass", "list", "Edu_Registration", "customerId=Registration_Customer_Ref&branchId=Registration_Branch_Ref"),
    ("GET", "student/SelectAllClassRoom", "list", "Edu_OnlineClass", "classId=OnlineClass_Class_Ref"),
    ("GET", "student/GetClassRoomUrl", "col:OnlineClass_Url", "Edu_OnlineClass", "roomId=OnlineClass_ID"),
    ("GET", "student/SelectOnlineClass", "one", "Edu_OnlineClass", "classId=OnlineClass_Class_Ref"),
    ("GET", "student/GetOnlineServerURL", "col:OnlineServer_Url", "Edu_OnlineServer", "serverId=OnlineServer_ID"),
    ("GET", "student/SelectAllAdobeRecord", "list", "ACRecording", "serverId=ACRecording_Server_Ref&meetingId=ACRecording_MeetingId"),
    ("GET", "student/SelectAllBBBRecord", "list", "BBBRecording", "serverId=BBBRecording_Server_Ref&meetingId=BBBRecording_MeetingId"),
    ("GET", "student/SelectAllFreeExamDetails", "list", "Edu_ExamRegistration", "customerId=ExamRegistration_Customer_Ref&branchId=ExamRegistration_Branch_Ref"),
    ("GET", "student/SelectFreeExamDetails", "one", "Edu_ExamRegistration", "Id=ExamRegistration_ID"),
    ("GET", "student/SelectFreeExamScores", "list", "Edu_FreeExamScore", "examId=FreeExamScore_Exam_Ref&freeExamdtlId=FreeExamScore_FreeExamDtl_Ref"),
    ("GET", "student/SelectFreeExamCondition", "col:FreeExamDtl_Condition", "Edu_ExamRegistration", "freeExamdtlId=ExamRegistration_FreeExamDtl_Ref"),
    ("GET", "student/SelectExamPayments", "list", "Csh_Payment", "customerId=Payment_Customer_Ref&branchId=Payment_Branch_Ref&Id=Payment_ExamRegistration_Ref"),
    ("POST", "student/RegisterExam", "save", "Edu_ExamRegistration", "customerId=ExamRegistration_Customer_Ref&branchId=ExamRegistration_Branch_Ref&Id=ExamRegistration_FreeExamDtl_Ref&regType=ExamRegistration_RegType"),
    ("GET", "student/SelectAllCertificateIssue", "list", "Edu_CertificateIssue", "customerId=CertificateIssue_Customer_Ref&branchId=CertificateIssue_Branch_Ref"),
    ("GET", "student/SelectCertificateIssue", "one", "Edu_CertificateIssue", "Id=CertificateIssue_ID"),
    ("POST", "student/CertificateRequest", "save", "Edu_CertificateIssue", "customerId=CertificateIssue_Customer_Ref&branchId=CertificateIssue_Branch_Ref&Id=CertificateIssue_Registration_Ref"),
    ("GET", "student/SelectStudentHomeworks", "page", "Edu_HomeWork", "branchId=HomeWork_Branch_Ref&classId=HomeWork_Class_Ref"),
    ("GET", "student/GetStudentHomeworksCount", "count", "Edu_HomeWork", "branchId=HomeWork_Branch_Ref&classId=HomeWork_Class_Ref"),
    ("GET", "student/SelectHomework", "one", "Edu_HomeWork", "Id=HomeWork_ID"),
    ("GET", "student/SelectAllHomeworkFiles", "list", "Edu_HomeWorkFile", "Id=HomeWorkFile_HomeWork_Ref"),
    ("GET", "student/SelectHomeworkStudent", "list", "Edu_HomeWorkStudent", "customerId=HomeWorkStudent_Customer_Ref&Id=HomeWorkStudent_HomeWork_Ref"),
    ("GET", "student/SelectAllHomeworkStudentFiles", "list", "Edu_HomeWorkStudentFile", "Id=HomeWorkStudentFile_HomeWorkStudent_Ref"),
    ("GET", "student/SelectAllHomeworkFeedback", "list", "Edu_HomeWorkFeedback", "Id=HomeWorkFeedback_HomeWorkStudent_Ref"),
    ("PUT", "student/InsertHomeworkStudent", "save", "Edu_HomeWorkStudent", ""),
    ("PUT", "student/SaveHomeworkStudentFile", "save", "Edu_HomeWorkStudentFile", ""),
    ("PUT", "student/SaveHomeworkStudentDesc", "save", "Edu_HomeWorkStudent", "Id=HomeWorkStudent_ID&Description=HomeWorkStudent_StudentDesc"),
    ("DELETE", "student/DeleteHomeworkStudentFile", "delete", "Edu_HomeWorkStudentFile", "Id=HomeWorkStudentFile_ID"),

    ("GET", "teacher/SelectAllDepartment", "list", "Pub_Department", "companyId=Department_Company_Ref&branchId=Department_Branch_Ref"),
    ("GET", "teacher/SelectAllTerm", "list", "Edu_Term", "companyId=Term_Company_Ref&departmentId=Term_Department_Ref&branchId=Term_Branch_Ref"),
    ("GET", "teacher/SelectAllDepartmentTerm", "list", "Edu_Term", "departmentId=Term_Department_Ref"),
    ("GET", "teacher/SelectAllExam", "list", "Edu_Exam", "companyId=Exam_Company_Ref&branchId=Exam_Branch_Ref&departmentId=Exam_Department_Ref"),
    ("GET", "teacher/SelectAllClasses", "list", "Classes", "companyId=Branch_Company_Ref&customerId=Teacher_ID&departmentId=Class_Department_Ref&termId=Class_Term_Ref&branchId=Class_Branch_Ref&status=Class_Closed"),
    ("GET", "teacher/SelectClass", "one", "Classes", "classId=Class_ID"),
    ("GET", "teacher/SelectAllRegistration", "list", "Edu_Registration", "classId=Registration_Class_Ref"),
    ("GET", "teacher/SelectClassWork", "list", "TeacherWorks", "classId=TeacherWork_Class_Ref&customerId=TeacherWork_Customer_Ref"),
    ("GET", "teacher/SelectClassTime", "list", "ClassTimes", "classId=ClassTime_Class_Ref"),
    ("GET", "teacher/SelectAllClassSessions", "list", "Edu_ClassSession", "classId=ClassSession_Class_Ref"),
    ("GET", "teacher/SelectAllTeacherClassSessions", "list", "Edu_ClassSession", "classId=ClassSession_Class_Ref&customerId=ClassSession_Teacher_Ref"),
    ("PUT", "teacher/SessionConfirm", "save", "Edu_ClassSession", "sessionId=ClassSession_ID&confirmed=ClassSession_Confirmed"),
    ("GET", "teacher/SelectTodaySessions", "list", "Edu_ClassSession", "customerId=ClassSession_Teacher_Ref&branchId=ClassSession_Branch_Ref"),
    ("GET", "teacher/SelectAttendanceList", "list", "Edu_Attendance", "classId=Attendance_Class_Ref&sessionId=Attendance_ClassSession_Ref"),
    ("POST", "teacher/SaveAttendance", "save", "Edu_Attendance", ""),
    ("GET", "teacher/SelectAllEdu_Score", "list", "Edu_Score", "classId=Score_Class_Ref&examId=Score_Exam_Ref"),
    ("GET", "teacher/SelectAllEdu_ExamScore", "list", "Edu_ExamScore", "examId=ExamScore_Exam_Ref"),
    ("POST", "teacher/SaveScores", "save", "Edu_Score", ""),
    ("DELETE", "teacher/DeleteScores", "delete", "Edu_Score", "classId=Score_Class_Ref&examId=Score_Exam_Ref"),
    ("GET", "teacher/SelectAllOnlineClass", "list", "Classes", "customerId=Teacher_ID&departmentId=Class_Department_Ref&termId=Class_Term_Ref&branchId=Class_Branch_Ref"),
    ("GET", "teacher/SelectAllClassRoom", "list", "Edu_OnlineClass", "classId=OnlineClass_Class_Ref"),
    ("GET", "teacher/GetClassRoomUrl", "col:OnlineClass_Url", "Edu_OnlineClass", "roomId=OnlineClass_ID"),
    ("GET", "teacher/SelectOnlineClass", "one", "Edu_OnlineClass", "classId=OnlineClass_Class_Ref"),
    ("GET", "teacher/SelectAllPersonelPayment", "list", "PersonelPayment", "branchId=PersonelPayment_Branch_Ref&customerId=PersonelPayment_Customer_Ref"),
    ("GET", "teacher/SelectPersonelPayment", "one", "PersonelPayment", "payId=PersonelPayment_ID"),
    ("GET", "teacher/SelectPersonelPaymentDetails", "list", "PersonelPaymentsDetails", "payId=PersonelPaymentDtl_PersonelPayment_Ref"),
    ("GET", "teacher/GetTeacherStatistics", "stat", "Classes", "customerId=Teacher_ID&branchId=Class_Branch_Ref"),
    ("GET", "teacher/GetTeacherStatistics", "stat", "Edu_ClassSession", "customerId=ClassSession_Teacher_Ref&branchId=ClassSession_Branch_Ref"),
    ("GET", "teacher/GetTeacherStatistics", "stat", "PersonelPayment", "customerId=PersonelPayment_Customer_Ref&branchId=PersonelPayment_Branch_Ref"),
    ("PUT", "teacher/InsertTeacherTime", "save", "Edu_TeacherTime", ""),
    ("PUT", "teacher/UpdateTeacherTime", "save", "Edu_TeacherTime", ""),
    ("DELETE", "teacher/DeleteTeacherTime", "delete", "Edu_TeacherTime", "timeId=TeacherTime_ID"),
    ("GET", "teacher/SelectTeacherTime", "one", "Edu_TeacherTime", "timeId=TeacherTime_ID"),
    ("GET", "teacher/SelectAllTeacherTime", "list", "Edu_TeacherTime", "customerId=TeacherTime_Customer_Ref"),
    ("PUT", "teacher/InsertTeacherTimeDtl", "save", "Edu_TeacherTimeDtl", ""),
    ("PUT", "teacher/UpdateTeacherTimeDtl", "save", "Edu_TeacherTimeDtl", ""),
    ("DELETE", "teacher/DeleteTeacherTimeDtl", "delete", "Edu_TeacherTimeDtl", "detailId=TeacherTimeDtl_ID"),
    ("GET", "teacher/SelectAllTeacherTimeDtl", "list", "Edu_TeacherTimeDtl", "timeId=TeacherTimeDtl_TeacherTime_Ref"),
    ("GET", "teacher/SelectAllClassHomework", "list", "Edu_HomeWork", "companyId=HomeWork_Company_Ref&classId=HomeWork_Class_Ref"),
    ("PUT", "teacher/InsertHomework", "save", "Edu_HomeWork", ""),
    ("PUT", "teacher/UpdateHomework", "save", "Edu_HomeWork", ""),
    ("DELETE", "teacher/DeleteHomework", "delete", "Edu_HomeWork", "Id=HomeWork_ID"),
    ("PUT", "teacher/InsertHomeworkFile", "save", "Edu_HomeWorkFile", ""),
    ("DELETE", "teacher/DeleteHomeworkFile", "delete", "Edu_HomeWorkFile", "Id=HomeWorkFile_ID"),
    ("PUT", "teacher/InsertHomeworkFeedback", "save", "Edu_HomeWorkFeedback", ""),
    ("DELETE", "teacher/DeleteHomeworkFeedback", "delete", "Edu_HomeWorkFeedback", "Id=HomeWorkFeedback_ID"),
    ("PUT", "teacher/UpdateHomeworkStudent", "save", "Edu_HomeWorkStudent", ""),
    ("PUT", "teacher/SaveHomeworkTeacherDesc", "save", "Edu_HomeWorkStudent", "Id=HomeWorkStudent_ID&Description=HomeWorkStudent_TeacherDesc"),
    ("GET", "teacher/SelectAllHomeworkStudent", "list", "Edu_HomeWorkStudent", "Id=HomeWorkStudent_HomeWork_Ref"),
];

JsonArray Table(string name) => (db[name] ??= new JsonArray()).AsArray();
string Key(string table) => table[(table.IndexOf('_') + 1)..] + "_ID";
string Text(JsonNode? n) => n is JsonValue v && v.TryGetValue(out string? s) ? s : n?.ToJsonString() ?? "";
// A value matches a column of the same text (any case); a date matches the date-times of that day.
bool Same(JsonNode? n, string v) => n != null && (Text(n).Equals(v, StringComparison.OrdinalIgnoreCase) || Text(n).StartsWith(v + "T"));
long Id(JsonNode? n) => long.TryParse(Text(n), out var i) ? i : 0;
JsonNode? Value(string s)
{
    try { return JsonNode.Parse(s) as JsonValue ?? JsonValue.Create(s); }
    catch (JsonException) { return JsonValue.Create(s); }
}
IEnumerable<(string Param, string? Via, string Col)> Pairs(string map) =>
    map.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', '>')).Select(p => (p[0], p.Length == 3 ? p[1] : null, p[^1]));
string Resolve(string? via, string v)
{
    if (via == null) return v;
    var table = via[..via.IndexOf('.')];
    return Text(Table(table).FirstOrDefault(r => Same(r![Key(table)], v))?[via[(via.IndexOf('.') + 1)..]]);
}
List<JsonObject> Rows(Route r, IQueryCollection q) =>
    Table(r.Table).Select(n => n!.AsObject()).Where(row => Pairs(r.Map).All(p =>
        !q.TryGetValue(p.Param, out var v) || v == "no" || Same(row[p.Col], Resolve(p.Via, v.ToString())))).ToList();

// Insert or update each object by the table's _ID column (a new id where it is 0), with the mapped values in their columns.
string Save(Route r, JsonNode? body, IQueryCollection q)
{
    var rows = Table(r.Table);
    var key = Key(r.Table);
    var ids = new List<long>();
    foreach (var item in body is JsonArray a ? a.ToList() : [body ?? new JsonObject()])
    {
        var o = item!.DeepClone().AsObject();
        foreach (var (param, _, col) in Pairs(r.Map))
            if (q.TryGetValue(param, out var v)) { if (v != "no") o[col] = Value(v.ToString()); }
            else if (o.TryGetPropertyValue(param, out var b) && o.Remove(param)) o[col] = b;
        var row = Id(o[key]) == 0 ? null : rows.Select(n => n!.AsObject()).FirstOrDefault(x => Id(x[key]) == Id(o[key]));
        if (row == null)
        {
            if (Id(o[key]) == 0) o[key] = rows.Select(x => Id(x![key])).DefaultIfEmpty().Max() + 1;
            rows.Add(row = o);
        }
        else foreach (var (k, v) in o.ToList()) row[k] = v?.DeepClone();
        ids.Add(Id(row[key]));
    }
    return body is JsonArray ? JsonSerializer.Serialize(ids) : ids[0].ToString();
}

app.Map("/api/{area}/{name}", async (HttpContext ctx, string area, string name) =>
{
    var auth = ctx.Request.Headers.Authorization.ToString();
    if (!auth.StartsWith("Bearer ") || string.IsNullOrWhiteSpace(auth[7..])) return Results.Unauthorized();
    var hits = routes.Where(r => r.Verb == ctx.Request.Method && r.Path.Equals(area + "/" + name, StringComparison.OrdinalIgnoreCase)).ToList();
    if (hits.Count == 0) return Results.NotFound();
    var body = ctx.Request.HasJsonContentType() ? await JsonNode.ParseAsync(ctx.Request.Body) : null;
    var (r, q, kind) = (hits[0], ctx.Request.Query, hits[0].Kind.Split(':'));
    lock (db)
    {
        switch (kind[0])
        {
            case "save": return Results.Text(Save(r, body, q));
            case "delete":
                var gone = Rows(r, q);
                gone.ForEach(x => Table(r.Table).Remove(x));
                return Results.Text(gone.Count.ToString());
            case "stat": return Results.Json(hits.ToDictionary(h => h.Table, h => Rows(h, q).Count));
        }
        var rows = Rows(r, q);
        int Number(string param) => int.Parse(q[param].ToString());
        return kind[0] switch
        {
            "list" => Results.Json(rows),
            "one" => Results.Text(rows.FirstOrDefault()?.ToJsonString() ?? "null", "application/json"),
            "page" => Results.Json(rows.Skip((Number("pageNo") - 1) * Number("rowCount")).Take(Number("rowCount"))),
            "count" => Results.Text(rows.Count.ToString()),
            "flag" => Results.Text(rows.FirstOrDefault()?[kind[1]]?.GetValue<bool>() == true ? "1" : "0"),
            "sum" => Results.Text(rows.Sum(x => x[kind[1]]?.GetValue<decimal>() ?? 0).ToString(CultureInfo.InvariantCulture)),
            _ => Results.Text(Text(rows.FirstOrDefault()?[kind[1]])),
        };
    }
});

app.Run();
