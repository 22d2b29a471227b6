<%@ Application Inherits="CustomMembership.MvcApplication" %>
