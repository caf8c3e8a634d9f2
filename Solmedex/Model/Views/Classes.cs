/*
 * Describes one class with its schedule, capacity, salary and status fields, plus the names of its
 * course, term, department, branch, teacher, type and group. It implements INotifyPropertyChanged,
 * but only Stuffs_Price and Class_FinalSalary raise change events, and every auto-property changes
 * silently. Class_FinalSalary is derived on each read from the salary, discount and stuffs price.
 * IsOpen and TeacherFullName are also computed rather than stored.
 */
using System;
using System.ComponentModel;

namespace Solmedex.Model.Views
{
	public class Classes: INotifyPropertyChanged
    {
		public long Class_ID { get; set; }
		public long Class_Branch_Ref { get; set; }
		public long Class_Term_Ref { get; set; }
		public long Class_Department_Ref { get; set; }
		public long Class_Course_Ref { get; set; }
		public long Class_ClassType_Ref { get; set; }
		public long? Class_Center_Ref { get; set; }
		public string Class_Property { get; set; }
		public string Class_Title { get; set; }
		public DateTime? Class_BeginDate { get; set; }
		public DateTime? Class_MidTermDate { get; set; }
		public DateTime? Class_EndDate { get; set; }
		public DateTime? Class_ExamDate { get; set; }
		public int Class_Sex { get; set; }
		public int Class_Capacity { get; set; }
		public int Class_SessionCount { get; set; }
		public double Class_Duration { get; set; }
		public string Class_Description { get; set; }
		public string Class_EduDescription { get; set; }
		public decimal Class_Salary { get; set; }
		public decimal Class_SessionSalary { get; set; }
		public bool Class_Closed { get; set; }
		public int Class_RollPrintCount { get; set; }
		public int Class_AllowedAbsentCount { get; set; }
		public bool Class_StudentShow { get; set; }
		public bool Class_GuestShow { get; set; }
		public decimal Class_ForceSalary { get; set; }
		public int Class_MinCapacity { get; set; }
		public byte Class_SalaryType { get; set; }
		public bool Class_Confirmed { get; set; }
		public bool Class_Suspend { get; set; }
		public bool Class_Out { get; set; }
		public byte Class_Online { get; set; }
		public bool Class_Extra { get; set; }
		public long Class_OnlineServer { get; set; }
		public DateTime? Class_ScoreDeadline { get; set; }
		public decimal Class_Discount { get; set; }
		public string Course_Name { get; set; }
		public string Course_LName { get; set; }
		public string Course_Picture { get; set; }
		public long? CourseGroup_ID { get; set; }
		public string Term_Name { get; set; }
		public string Term_LName { get; set; }
		public bool Term_Closed { get; set; }
		public string Department_Name { get; set; }
		public string Department_LName { get; set; }
		public string Branch_Name { get; set; }
		public string Branch_LName { get; set; }
		//* --------------------------------- Teacher
		public long Teacher_ID { get; set; }
		public string Teacher_FName { get; set; }
		public string Teacher_Code { get; set; }
		public string Teacher_NCode { get; set; }
		public string Teacher_Picture { get; set; }
		public string Teacher_LName { get; set; }
		public string Teacher_LFName { get; set; }
		public string Teacher_LLName { get; set; }
		public string ClassType_Name { get; set; }
		public string ClassType_LName { get; set; }
		public string CourseGroup_Name { get; set; }
		public string CourseGroup_LName { get; set; }
		public int RegisteredStudentsCount { get; set; }
		public string Center_Title { get; set; }
		public string Class_Times { get; set; }
		public int Class_PassCount { get; set; }
		public int Class_OnlineExamAttendant { get; set; }
		public bool Class_Streaming { get; set; }

		public string TeacherFullName
        {
			// Joins the first and last names with one space. A null part formats as an empty
			// string, so a teacher with only a first name gets that name followed by a trailing
			// space.
			get { return string.Format("{0} {1}", Teacher_FName, Teacher_LName); }
        }
		public event PropertyChangedEventHandler PropertyChanged;
		decimal _stuffs_price;
		public decimal Stuffs_Price
		{
			get { return _stuffs_price; }
			set
			{
				// The equality check stops a repeated assignment of the same price from raising
				// events. A new price raises both Stuffs_Price and Class_FinalSalary, because the
				// final salary depends on it.
				if (this._stuffs_price != value)
				{
					this._stuffs_price = value;
					this.OnPropertyChanged("Stuffs_Price");
					this.OnPropertyChanged("Class_FinalSalary");
				}
			}
		}
		decimal _Class_FinalSalary;
		public decimal Class_FinalSalary
		{
			get {
				// Recomputed on every read and written back to the backing field. For example, a
				// salary of 1000, a discount of 100 and a stuffs price of 50 give 950. Changing
				// Class_Salary or Class_Discount alone raises no event.
				_Class_FinalSalary = Class_Salary - Class_Discount + Stuffs_Price;
				return _Class_FinalSalary; 
			}
			set
			{
				// A value set here raises Class_FinalSalary only when it differs from the last
				// stored value, and the next read replaces it with the formula's result.
				if (this._Class_FinalSalary != value)
				{
					this._Class_FinalSalary = value;
					this.OnPropertyChanged("Class_FinalSalary");
				}
			}
		}
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The null-conditional call makes raising an event a no-op when no handler is
			// subscribed.
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public bool ShowStuff { get; set; }
		public bool IsOpen
        {
            get
            {
				// The class counts as open unless Class_Closed or Class_Suspend is true.
				// Term_Closed and the class dates play no part in the result.
				bool isOpen = true;
				if (Class_Closed) isOpen = false;
				if (Class_Suspend) isOpen = false;
				return isOpen;
            }
        }
	}
}
