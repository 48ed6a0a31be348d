CREATE OR REPLACE FUNCTION "Mst_Sp_CustomerOrder"(
    action text,
    orderno int DEFAULT 0,
    orderdate timestamp DEFAULT now(),
    customerid int DEFAULT 0,
    customername text DEFAULT '',
    customermobileno text DEFAULT '',
    customeremailid text DEFAULT '',
    customercompanyname text DEFAULT '',
    customeraddress text DEFAULT '',
    customerstate text DEFAULT '',
    customergstno text DEFAULT '',
    bestsellingreportid int DEFAULT 0,
    bestsellingreporttitle text DEFAULT '',
    bestsellingreportcategoryname text DEFAULT '',
    ordertotalmrp int DEFAULT 0,
    ordertotalgst int DEFAULT 0,
    ordertotalpayable int DEFAULT 0,
    paymentoption text DEFAULT '',
    transactionid text DEFAULT '',
    transactionstatus text DEFAULT '',
    invoiceno text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllCustomerOrderDetails' THEN
        OPEN c FOR SELECT * FROM "CustomerOrder"
        WHERE (orderno = 0 OR "OrderNo" = orderno) AND (transactionstatus = '' OR "TransactionStatus" = transactionstatus)
        ORDER BY "CustomerOrderID" DESC;
        RETURN NEXT c;
    ELSIF action = 'ExportEmailIDsintoExcel' THEN
        OPEN c FOR SELECT * FROM "CustomerOrder"
        WHERE (orderno = 0 OR "OrderNo" = orderno) AND (transactionstatus = '' OR "TransactionStatus" = transactionstatus)
        ORDER BY "CustomerOrderID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SaveNewOrderNo' THEN
        OPEN c FOR SELECT nextval('"CustomerOrderNo"')::int;
        RETURN NEXT c;
    ELSIF action = 'SaveNewOrderOfCustomer' THEN
        INSERT INTO "CustomerOrder" ("OrderNo", "OrderDate", "CustomerID", "CustomerName", "CustomerMobileNo",
            "CustomerEmailID", "CustomerCompanyName", "CustomerAddress", "CustomerState", "CustomerGSTNo",
            "BestSellingReportID", "BestSellingReportTitle", "BestSellingReportCategoryName",
            "OrderTotalMRP", "OrderTotalGST", "OrderTotalPayable", "PaymentOption")
        VALUES (orderno, orderdate, customerid, customername, customermobileno,
            customeremailid, customercompanyname, customeraddress, customerstate, customergstno,
            bestsellingreportid, bestsellingreporttitle, bestsellingreportcategoryname,
            ordertotalmrp, ordertotalgst, ordertotalpayable, paymentoption)
        RETURNING "CustomerOrderID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCustomerOnlinePaymentStatus' THEN
        UPDATE "CustomerOrder" SET "TransactionID" = transactionid, "TransactionStatus" = transactionstatus,
            "InvoiceNo" = invoiceno, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "OrderNo" = orderno;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectOrderDetailsByOrderNo' THEN
        OPEN c FOR SELECT * FROM "CustomerOrder" WHERE "OrderNo" = orderno;
        RETURN NEXT c;
    ELSIF action = 'SelectCustomerAndBillingMobileNoOrEmailByOrderNo' THEN
        OPEN c FOR SELECT "CustomerName", "CustomerMobileNo", "CustomerEmailID" FROM "CustomerOrder" WHERE "OrderNo" = orderno;
        RETURN NEXT c;
    END IF;
END
$$;
