// The README's example: a few service calls against the API stand-in at Settings.API_URL.
using System;
using Solmedex.Helpers;
using Solmedex.Services;

// The same token string is handed to every service call below.
var token = "demo-token";
Console.WriteLine("API: " + Settings.API_URL);

// The call is awaited at top level, and each call here builds its own service object instead of
// sharing one.
var customer = await new ApiCustomer().SelectCustomerAsync(10, token);
Console.WriteLine($"Customer {customer.Customer_ID}: {customer.Customer_FName} {customer.Customer_LName}, national code {customer.Customer_NCode}");
// The customer number goes in as text here, while SelectCustomerAsync above takes it as an
// integer.
foreach (var phone in await new ApiCustomer().SelectAllCustomerPhoneAsync("10", token))
    Console.WriteLine($"  phone {phone.CustomerPhoneRel_Number}");
foreach (var reg in await new ApiStudent().SelectAllRegistrationAsync("10", "1", token))
    Console.WriteLine($"  registration {reg.Registration_ID} in class {reg.Registration_Class_Ref}");
// Every filter argument, including the "false" flag, is passed as a string.
foreach (var c in await new ApiTeacher().SelectAllClassesAsync("1", "20", "3", "4", "1", "false", token))
    Console.WriteLine($"Teacher {c.TeacherFullName}: class {c.Class_ID} {c.Course_Name}, final salary {c.Class_FinalSalary}, open {c.IsOpen}");
