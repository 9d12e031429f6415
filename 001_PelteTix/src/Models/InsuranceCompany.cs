/*
 * Plain record of an Id with two name strings, Name and CompanyName.
 */
namespace PelteTix.Models
{
    public class InsuranceCompany
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
    }
}
