/*
 * One page of results of type T with paging totals and a result code.
 */
using System.Collections.Generic;

namespace memberClient
{
    public class Pager<T>
    {
        /// <summary>
        /// Starts at -1, so a page whose code was never filled can be told from one given a code.
        /// Paging starts at page 1 with 30 per page, the totals start at 0, and Content stays null
        /// until set.
        /// </summary>
        private int resultCode = -1;
        private int pageNumber = 1;
        private int pageSize = 30;
        private int totalPages;
        private int totalElements;
        private List<T> content;

        public int ResultCode
        {
            get { return resultCode; }
            set { resultCode = value; }
        }
       

        public int PageNumber
        {
            get { return pageNumber; }
            set { pageNumber = value; }
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public int TotalPages
        {
            get { return totalPages; }
            set { totalPages = value; }
        }

        public int TotalElements
        {
            get { return totalElements; }
            set { totalElements = value; }
        }

        public List<T> Content
        {
            get { return content; }
            set { content = value; }
        }
	
    }
}
