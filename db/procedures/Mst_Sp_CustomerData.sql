CREATE OR REPLACE FUNCTION "Mst_Sp_CustomerData"(
    action text,
    customerid int DEFAULT 0,
    customerregisterby text DEFAULT '',
    customername text DEFAULT '',
    customermobileno text DEFAULT '',
    customeremailid text DEFAULT '',
    customerpassword text DEFAULT '',
    customerdesignation text DEFAULT '',
    customercompany text DEFAULT '',
    customercity text DEFAULT '',
    customermodeofcommunication text DEFAULT '',
    customerdp text DEFAULT '',
    customergrade text DEFAULT '',
    feedback text DEFAULT '',
    activestatus int DEFAULT 0,
    registrationdate timestamp DEFAULT now(),
    pageindex int DEFAULT 0,
    whereiddata text DEFAULT '',
    whereactivestatus text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllCustomerData' THEN
        OPEN c FOR SELECT * FROM "CustomerData" ORDER BY "CustomerID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllDataCustomerDataBYAjax' THEN
        -- pages of 10 customers, PageIndex counted from 0
        OPEN c FOR SELECT * FROM "CustomerData"
        WHERE customername = '' OR "CustomerName" ILIKE '%' || customername || '%'
        ORDER BY "CustomerID" DESC LIMIT 10 OFFSET pageindex * 10;
        RETURN NEXT c;
    ELSIF action = 'UpdateDataStatusByAjaxType' THEN
        UPDATE "CustomerData" SET "ActiveStatus" = whereactivestatus::int
        WHERE "CustomerID" = ANY (string_to_array(whereiddata, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteDataByAjaxType' THEN
        DELETE FROM "CustomerData" WHERE "CustomerID" = ANY (string_to_array(whereiddata, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllCustomerDataForDD' THEN
        OPEN c FOR SELECT "CustomerID", "CustomerName" FROM "CustomerData" ORDER BY "CustomerName";
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerByCustomerID' THEN
        OPEN c FOR SELECT * FROM "CustomerData" WHERE "CustomerID" = customerid;
        RETURN NEXT c;
    ELSIF action = 'UpdateCustomerDataByCustomerIDAdmin' THEN
        UPDATE "CustomerData" SET "CustomerName" = customername, "CustomerEmailID" = customeremailid,
            "CustomerCompany" = customercompany, "CustomerCity" = customercity,
            "CustomerModeOfCommunication" = customermodeofcommunication, "CustomerDesignation" = customerdesignation,
            "CustomerMobileNo" = customermobileno, "ActiveStatus" = activestatus, "CustomerPassword" = customerpassword,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "CustomerID" = customerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteCustomerByCustomerID' THEN
        -- deletes the customer; the FeedBack and CustomerGrade sent have no row left to go to
        DELETE FROM "CustomerData" WHERE "CustomerID" = customerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllExportCustomerData' THEN
        OPEN c FOR SELECT * FROM "CustomerData" ORDER BY "CustomerID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectTop5SelectAllCustomerData' THEN
        OPEN c FOR SELECT * FROM "CustomerData" ORDER BY "CustomerID" DESC LIMIT 5;
        RETURN NEXT c;
    ELSIF action = 'SaveNewUserSignupData' THEN
        INSERT INTO "CustomerData" ("CustomerRegisterBy", "CustomerName", "CustomerMobileNo", "CustomerEmailID",
            "CustomerDesignation", "CustomerCompany", "CustomerPassword", "CustomerCity", "CustomerModeOfCommunication",
            "ActiveStatus", "RegistrationDate")
        VALUES (customerregisterby, customername, customermobileno, customeremailid,
            customerdesignation, customercompany, customerpassword, customercity, customermodeofcommunication,
            activestatus, registrationdate)
        RETURNING "CustomerID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerDataByCustomerEmailIDAndCustomerPassword' THEN
        OPEN c FOR SELECT * FROM "CustomerData"
        WHERE "CustomerEmailID" = customeremailid AND "CustomerPassword" = customerpassword AND "ActiveStatus" = 1;
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerPasswordBCustomerEmailIDForForgetPasword' THEN
        OPEN c FOR SELECT "CustomerName", "CustomerPassword" FROM "CustomerData" WHERE "CustomerEmailID" = customeremailid;
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerDataByCustomerIDForFront' THEN
        OPEN c FOR SELECT * FROM "CustomerData" WHERE "CustomerID" = customerid;
        RETURN NEXT c;
    ELSIF action = 'UpdateCustomerDataByCustomerIDfromfrontend' THEN
        UPDATE "CustomerData" SET "CustomerName" = customername, "CustomerEmailID" = customeremailid,
            "CustomerCompany" = customercompany, "CustomerCity" = customercity, "CustomerDesignation" = customerdesignation,
            "CustomerModeOfCommunication" = customermodeofcommunication, "CustomerMobileNo" = customermobileno,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "CustomerID" = customerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCustomerProfileImageByCustomerID' THEN
        UPDATE "CustomerData" SET "CustomerDP" = customerdp, "UpdatedBy" = updatedby WHERE "CustomerID" = customerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
