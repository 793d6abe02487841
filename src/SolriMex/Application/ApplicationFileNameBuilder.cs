/*
 * Builds a file name by joining a base name, an optional instance name and an extension with dots.
 * The instance name is fixed at construction, so each call reuses it.
 */
using System;
using System.Text;

namespace SolriMex.Application
{
    public class ApplicationFileNameBuilder
    {
        private readonly String m_applicationInstanceName;

        public ApplicationFileNameBuilder(String applicationInstanceName)
        {
            m_applicationInstanceName = applicationInstanceName;
        }

        public String GetFileName(String fileName, String fileExtension)
        {
            StringBuilder builder = new StringBuilder(fileName);
            if (!String.IsNullOrEmpty(m_applicationInstanceName))
            {
                builder.Append('.').Append(m_applicationInstanceName);
            }
            // For example, "service" and "log" give "service.A.log" with instance "A", or
            // "service.log" with no instance.
            return builder.Append('.').Append(fileExtension).ToString();
        }
    }
}
