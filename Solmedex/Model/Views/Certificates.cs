/*
 * Gathers the values a certificate needs for one customer. These are course and class durations,
 * held class hours, exam names and a final score, the customer's names, birth details and picture,
 * and the branch relation code. The properties are grouped under section comments by source
 * entity, and the Customer and Course groups each appear more than once.
 */
using System;

namespace Solmedex.Model.Views
{
	public class Certificates
    {
		//* --------------------------------- Course
		public int Course_Duration { get; set; }
		
		//* --------------------------------- Class
		public double Class_Duration { get; set; }
		/// <summary>
		/// ClassSessionHeldHours is a nullable int while Class_Duration is a double, so comparing
		/// or combining them needs a null check and a numeric conversion.
		/// </summary>
		public int? ClassSessionHeldHours { get; set; }
		
		//* --------------------------------- Customer
		public DateTime? Customer_BirthDay { get; set; }
		
		//* --------------------------------- Exam
		public double Final_Score { get; set; }
		
		//* --------------------------------- Customer
		public string Customer_FName { get; set; }
		public string Customer_LName { get; set; }
		public string Customer_LFName { get; set; }
		public string Customer_LLName { get; set; }
		public string Customer_NCode { get; set; }
		public string Customer_Father { get; set; }
		
		//* --------------------------------- Course
		public string Course_LName { get; set; }
		
		//* --------------------------------- Exam
		public string Exam_Name { get; set; }
		public string Exam_LName { get; set; }
		public string FreeExam_Name { get; set; }
		
		//* --------------------------------- Customer
		public string Customer_Shsh { get; set; }
		public string Customer_Picture { get; set; }
		public string Customer_ExportFrom { get; set; }
		public string Customer_BirthLocation { get; set; }
		
		//* --------------------------------- CustomerBranchRel
		public string CustomerBranchRel_Code { get; set; }
		//* --------------------------------- Course
		public string Course_Name { get; set; }
	}
}
