/*
 * String-free enum options for user connection, gender, sexual orientation, education, ethnicity
 * and marital status; each value's name and position are all the shown code defines.
 */
using UnityEngine;


namespace FyberPlugin
{
	public enum UserConnection
	{
		wifi,
		three_g
	};
	
	public enum UserGender
	{
		male,
		female,
		other
	};
	
	public enum UserSexualOrientation
	{
		straight,
		bisexual,
		gay,
		unknown
	};
	
	public enum UserEducation
	{
		other,
		none,
		high_school,
		in_college,
		some_college,
		associates,
		bachelors,
		masters,
		doctorate
	};
	
	public enum UserEthnicity
	{
		asian,
		black,
		hispanic,
		indian,
		middle_eastern,
		native_american,
		pacific_islander,
		white,
		other,
	};
	
	public enum UserMaritalStatus
	{
	    single,
	    relationship,
	    married,
	    divorced,
	    engaged
	};
}
